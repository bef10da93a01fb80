// Stand-in for COM creation and the QBFC13 host. QuickBooks is not rebuilt: one class is known,
// the session manager, under a class id of this stand-in's own, and creating it gives a plain
// object block from the heap.
using System;

internal partial class Module1
{
    private static unsafe _GUID* sessionManagerClassId;

    /// <summary>
    /// The class id of the session manager, for callers to pass to CreateSessionManager.
    /// </summary>
    internal static unsafe _GUID* SessionManagerClassId
    {
        get
        {
            if (sessionManagerClassId == null)
            {
                sessionManagerClassId = (_GUID*)@new(16U);
                new Guid("5e55104a-6a6e-4000-8000-00000000c0de").TryWriteBytes(new Span<byte>(sessionManagerClassId, 16));
            }
            return sessionManagerClassId;
        }
    }

    internal static unsafe int CreateInstance(pf* p, _GUID* clsid, IUnknown* outer, uint context)
    {
        if (!new Span<byte>(clsid, 16).SequenceEqual(new Span<byte>(SessionManagerClassId, 16)))
        {
            // REGDB_E_CLASSNOTREG
            return unchecked((int)0x80040154);
        }
        if (outer != null)
        {
            // CLASS_E_NOAGGREGATION
            return unchecked((int)0x80040110);
        }
        *(int*)p = (int)@new(8U);
        return 0;
    }
}
