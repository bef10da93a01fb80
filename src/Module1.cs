/*
 * Copies, destroys and allocates records of fixed byte layout that are reached through 32-bit
 * address words, and wraps a few window messages, a message box and date-span setup. Text fields
 * are 4-byte handles to a 12-byte block: a wide string at +0, a narrow copy at +4 and a hold count
 * at +8. Copying a text field adds a hold. Releasing one drops a hold, and the block is freed when
 * the count reaches zero. Arrays are described by a record with an allocator at +8 and first, last
 * and end-of-storage words at +12, +16 and +20; the Allocate, BuildCopies, AssignRange and Clear
 * helpers act on those words, and AssignLinkVector combines them to replace one array's contents
 * with another's. Assigners expect a live target whose old text they release, while the
 * Build...Copy helpers zero raw storage first so the assigner finds nothing to release.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies the 28-byte elements of [first, last) into the range that ends at dest, moving from
    /// the last element down to first, so a destination that lies above the source may overlap it.
    /// It returns the start of the written range.
    /// </summary>
    internal static unsafe std.v* CopyBackward(std.v* first, std.v* last, std.v* dest)
    {
        // The byte distance is divided and then multiplied by 28, which rounds it down to whole
        // elements. For two elements (56 bytes) and dest at 1000, result is 944.
        std.v* result = (std.v*)((byte*)dest - ((byte*)last - (byte*)first) / 28 * 28);
        std.v* current = last;
        if (first != last)
        {
            // Source and target move together, so one fixed distance maps each element to its
            // target.
            long offset = (byte*)dest - (byte*)last;
            do
            {
                // The pointer steps back before the copy, so the element at last, which is one
                // past the end, is never read.
                current = (std.v*)((byte*)current - 28);
                AssignEntry((std.v*)((byte*)current + offset), current);
            }
            while (current != first);
        }
        return result;
    }

    /// <summary>
    /// Walks [first, last) in 24-byte steps and drops each element's text hold at +8, then zeroes
    /// that word; the element storage itself stays. The allocator and tag parameters are not read.
    /// This is the same work as ReleaseBstrData, written inline.
    /// </summary>
    internal static unsafe void DestroyLinkRange(LinkTxnLineDetail* first, LinkTxnLineDetail* last, std.ek* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (first != last)
        {
            do
            {
                _bstr_t* text = (_bstr_t*)((byte*)first + 8);
                // A zero word means the field holds no text, and it is skipped.
                uint handle = (uint)(*(int*)text);
                if (handle != 0U)
                {
                    _bstr_t.Data_t* data = (_bstr_t.Data_t*)handle;
                    // Only the holder whose decrement brings the count at +8 to zero frees the
                    // wide string, the narrow copy and the block.
                    if (InterlockedDecrement((int*)((byte*)data + 8)) == 0 && data != null)
                    {
                        uint wide = (uint)(*(int*)data);
                        if (wide != 0U)
                        {
                            SysFreeString(wide);
                        }
                        uint narrow = (uint)(*(int*)((byte*)data + 4));
                        if (narrow != 0U)
                        {
                            DeleteArray(narrow);
                        }
                        delete((void*)data);
                    }
                    *(int*)text = 0;
                }
                first = (LinkTxnLineDetail*)((byte*)first + 24);
            }
            while (first != last);
        }
    }

    /// <summary>
    /// Releases the text at +8 of one detail line and zeroes the word, so a second call finds
    /// nothing to release. The allocator is not read.
    /// </summary>
    internal static unsafe void DestroyLinkTxnLine(std.ek* allocator, LinkTxnLineDetail* ptr)
    {
        _bstr_t* text = (_bstr_t*)((byte*)ptr + 8);
        uint handle = (uint)(*(int*)text);
        if (handle != 0U)
        {
            ReleaseBstrData(handle);
            *(int*)text = 0;
        }
    }

    /// <summary>
    /// Copies value into the raw storage at ptr; a null ptr skips the copy but still counts as
    /// done. If BuildEntryCopy throws, done stays false and the finally block hands the storage to
    /// the two-argument delete before the exception goes on.
    /// </summary>
    internal static unsafe void ConstructEntry(std.gy* allocator, std.v* ptr, std.v* value)
    {
        void* block = (void*)ptr;
        std.v* target = ptr;
        bool done = false;
        try
        {
            if (ptr != null)
            {
                BuildEntryCopy(ptr, value);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)target, block);
            }
        }
    }

    /// <summary>
    /// Makes the text word at offset in target share the block held by the same word in source.
    /// When target and source are the same record, the field is left alone, because releasing first
    /// would drop the only hold on the block about to be shared. For example, if both blocks have a
    /// count of 1, the target's old block is freed and the source block ends with a count of 2.
    /// </summary>
    private static unsafe void CopyBstrField(byte* target, byte* source, int offset)
    {
        _bstr_t* destination = (_bstr_t*)(target + offset);
        _bstr_t* origin = (_bstr_t*)(source + offset);
        if (destination != origin)
        {
            uint old = (uint)(*(int*)destination);
            if (old != 0U)
            {
                ReleaseBstrData(old);
                *(int*)destination = 0;
            }
            // The new value is read after the old block is released, and a nonzero handle gets one
            // more hold at its +8.
            int value = *(int*)origin;
            *(int*)destination = value;
            if (value != 0)
            {
                InterlockedIncrement((int*)(value + 8));
            }
        }
    }

    /// <summary>
    /// Copies the line field by field using the struct's byte offsets. Text fields are shared by
    /// count, list references are assigned, and numbers and flags are copied as they are. If the
    /// layout changes, every offset here must change with it.
    /// </summary>
    internal static unsafe QB_EstimateLineitem* AssignEstimateLine(QB_EstimateLineitem* p, QB_EstimateLineitem* s)
    {
        // Each text offset here, and the +0 and +4 words of each list reference (+20, +36, +68,
        // +104, +128, +160, +176), must also appear in DestroyEstimateLine's list, or their holds
        // are never dropped.
        byte* target = (byte*)p;
        byte* source = (byte*)s;
        CopyBstrField(target, source, 0);
        CopyBstrField(target, source, 4);
        CopyBstrField(target, source, 8);
        CopyBstrField(target, source, 12);
        CopyBstrField(target, source, 16);
        // Each list reference takes 16 bytes (+20 to +36, +36 to +52), as AssignListRef copies
        // them.
        AssignListRef((QB_ListRef*)(target + 20), (QB_ListRef*)(source + 20));
        AssignListRef((QB_ListRef*)(target + 36), (QB_ListRef*)(source + 36));
        CopyBstrField(target, source, 52);
        *(double*)(target + 56) = *(double*)(source + 56);
        CopyBstrField(target, source, 64);
        AssignListRef((QB_ListRef*)(target + 68), (QB_ListRef*)(source + 68));
        *(double*)(target + 88) = *(double*)(source + 88);
        *(double*)(target + 96) = *(double*)(source + 96);
        AssignListRef((QB_ListRef*)(target + 104), (QB_ListRef*)(source + 104));
        *(double*)(target + 120) = *(double*)(source + 120);
        AssignListRef((QB_ListRef*)(target + 128), (QB_ListRef*)(source + 128));
        *(double*)(target + 144) = *(double*)(source + 144);
        *(double*)(target + 152) = *(double*)(source + 152);
        AssignListRef((QB_ListRef*)(target + 160), (QB_ListRef*)(source + 160));
        AssignListRef((QB_ListRef*)(target + 176), (QB_ListRef*)(source + 176));
        CopyBstrField(target, source, 192);
        CopyBstrField(target, source, 196);
        *(short*)(target + 200) = *(short*)(source + 200);
        *(int*)(target + 204) = *(int*)(source + 204);
        CopyBstrField(target, source, 208);
        *(short*)(target + 212) = *(short*)(source + 212);
        *(double*)(target + 216) = *(double*)(source + 216);
        return p;
    }

    /// <summary>
    /// Matches AssignEstimateLine up to the list reference at +104, then list references at +120
    /// and +144 and text at +172, +176, +188, +208 and +212. The last text word ends at +216, the
    /// size BuildSalesOrderLineCopy clears. DestroySalesOrderLine releases the same text words, so
    /// any change here must be made there too.
    /// </summary>
    internal static unsafe QB_SalesOrderLineitem* AssignSalesOrderLine(QB_SalesOrderLineitem* p, QB_SalesOrderLineitem* s)
    {
        byte* target = (byte*)p;
        byte* source = (byte*)s;
        CopyBstrField(target, source, 0);
        CopyBstrField(target, source, 4);
        CopyBstrField(target, source, 8);
        CopyBstrField(target, source, 12);
        CopyBstrField(target, source, 16);
        AssignListRef((QB_ListRef*)(target + 20), (QB_ListRef*)(source + 20));
        AssignListRef((QB_ListRef*)(target + 36), (QB_ListRef*)(source + 36));
        CopyBstrField(target, source, 52);
        *(double*)(target + 56) = *(double*)(source + 56);
        CopyBstrField(target, source, 64);
        AssignListRef((QB_ListRef*)(target + 68), (QB_ListRef*)(source + 68));
        *(double*)(target + 88) = *(double*)(source + 88);
        *(double*)(target + 96) = *(double*)(source + 96);
        AssignListRef((QB_ListRef*)(target + 104), (QB_ListRef*)(source + 104));
        AssignListRef((QB_ListRef*)(target + 120), (QB_ListRef*)(source + 120));
        *(double*)(target + 136) = *(double*)(source + 136);
        AssignListRef((QB_ListRef*)(target + 144), (QB_ListRef*)(source + 144));
        *(double*)(target + 160) = *(double*)(source + 160);
        *(short*)(target + 168) = *(short*)(source + 168);
        CopyBstrField(target, source, 172);
        CopyBstrField(target, source, 176);
        *(short*)(target + 180) = *(short*)(source + 180);
        *(int*)(target + 184) = *(int*)(source + 184);
        CopyBstrField(target, source, 188);
        *(short*)(target + 192) = *(short*)(source + 192);
        *(double*)(target + 200) = *(double*)(source + 200);
        CopyBstrField(target, source, 208);
        CopyBstrField(target, source, 212);
        return p;
    }

    /// <summary>
    /// Does the same work as DestroyLinkTxnLine, without the allocator argument.
    /// </summary>
    internal static unsafe void FreeLinkTxnLineText(LinkTxnLineDetail* p)
    {
        _bstr_t* text = (_bstr_t*)((byte*)p + 8);
        uint handle = (uint)(*(int*)text);
        if (handle != 0U)
        {
            ReleaseBstrData(handle);
            *(int*)text = 0;
        }
    }

    /// <summary>
    /// Replaces p's 24-byte detail lines with copies of right's and returns p. If right has 3 lines
    /// and p has 5, the 3 are assigned over p's first 3, the other 2 are destroyed, and last
    /// becomes first + 72. If p has 2 with room for 4, 2 are assigned and the third is constructed
    /// past them. If p has room for only 2, all are destroyed, the storage is freed, and room for 3
    /// is allocated and filled.
    /// </summary>
    internal static unsafe std.dj* AssignLinkVector(std.dj* p, std.dj* right)
    {
        // Assigning p to itself changes nothing.
        if (p != right)
        {
            int rightLast = *(int*)((byte*)right + 16);
            int rightFirst = *(int*)((byte*)right + 12);
            int newCount = (rightLast - rightFirst) / 24;
            if (newCount == 0)
            {
                // An empty source destroys every line but keeps p's storage.
                ClearLinkVector(p);
            }
            else
            {
                int myLast = *(int*)((byte*)p + 16);
                int myFirst = *(int*)((byte*)p + 12);
                int oldCount = (myLast - myFirst) / 24;
                // Counts are compared unsigned.
                if ((uint)newCount <= (uint)oldCount)
                {
                    LinkTxnLineDetail* newLast = CopyLinkRange((LinkTxnLineDetail*)rightFirst, (LinkTxnLineDetail*)rightLast, (LinkTxnLineDetail*)myFirst);
                    std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
                    // The lines from the end of the assigned ones up to the old last are
                    // destroyed; storage and capacity stay.
                    DestroyLinkRange(newLast, (LinkTxnLineDetail*)(*(int*)((byte*)p + 16)), (std.ek*)((byte*)p + 8), tag);
                    *(int*)((byte*)p + 16) = (*(int*)((byte*)right + 16) - *(int*)((byte*)right + 12)) / 24 * 24 + *(int*)((byte*)p + 12);
                }
                else
                {
                    int capacity;
                    // A zero first word means p has no storage, so capacity is taken as 0 rather
                    // than computed from the end word at +20.
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((byte*)p + 20) - myFirst) / 24;
                    }
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int source = *(int*)((byte*)right + 12);
                        // middle is the source line that pairs with p's old last. Lines before it
                        // are assigned over live ones, and lines from it on are constructed into
                        // the raw storage past old last.
                        LinkTxnLineDetail* middle = (LinkTxnLineDetail*)(oldCount * 24 + source);
                        CopyLinkRange((LinkTxnLineDetail*)source, middle, (LinkTxnLineDetail*)myFirst);
                        *(int*)((byte*)p + 16) = (int)BuildLinkCopies(p, middle, (LinkTxnLineDetail*)(*(int*)((byte*)right + 16)), (LinkTxnLineDetail*)(*(int*)((byte*)p + 16)));
                    }
                    else
                    {
                        // Old lines are destroyed and their storage freed before the new storage
                        // is taken, so p never holds two blocks.
                        if (myFirst != 0)
                        {
                            DestroyLinkElements(p, myFirst, myLast);
                            delete((void*)(*(int*)((byte*)p + 12)));
                        }
                        uint count = (uint)((*(int*)((byte*)right + 16) - *(int*)((byte*)right + 12)) / 24);
                        // AllocateLinkVector answers false only for a zero count; on success last
                        // equals first, and the copies are built from there.
                        if (AllocateLinkVector(p, count))
                        {
                            *(int*)((byte*)p + 16) = (int)BuildLinkCopies(p, (LinkTxnLineDetail*)(*(int*)((byte*)right + 12)), (LinkTxnLineDetail*)(*(int*)((byte*)right + 16)), (LinkTxnLineDetail*)(*(int*)((byte*)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Works like ConstructEntry, but the copy comes from BuildTxnLinkCopy, which zeroes 144 bytes
    /// before assigning.
    /// </summary>
    internal static unsafe void ConstructTxnLink(std.em* allocator, QB_TxnLink* ptr, QB_TxnLink* value)
    {
        void* block = (void*)ptr;
        QB_TxnLink* target = ptr;
        bool done = false;
        try
        {
            if (ptr != null)
            {
                BuildTxnLinkCopy(ptr, value);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)target, block);
            }
        }
    }

    /// <summary>
    /// The same guarded construction for 224-byte estimate lines.
    /// </summary>
    internal static unsafe void ConstructEstimateLine(std.eo* allocator, QB_EstimateLineitem* ptr, QB_EstimateLineitem* value)
    {
        void* block = (void*)ptr;
        QB_EstimateLineitem* target = ptr;
        bool done = false;
        try
        {
            if (ptr != null)
            {
                BuildEstimateLineCopy(ptr, value);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)target, block);
            }
        }
    }

    /// <summary>
    /// The same guarded construction for 240-byte purchase-order lines.
    /// </summary>
    internal static unsafe void ConstructPurchaseOrderLine(std.eq* allocator, QB_PurchaseOrderLineitem* ptr, QB_PurchaseOrderLineitem* value)
    {
        void* block = (void*)ptr;
        QB_PurchaseOrderLineitem* target = ptr;
        bool done = false;
        try
        {
            if (ptr != null)
            {
                BuildPurchaseOrderLineCopy(ptr, value);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)target, block);
            }
        }
    }

    /// <summary>
    /// The same guarded construction for 216-byte sales-order lines.
    /// </summary>
    internal static unsafe void ConstructSalesOrderLine(std.es* allocator, QB_SalesOrderLineitem* ptr, QB_SalesOrderLineitem* value)
    {
        void* block = (void*)ptr;
        QB_SalesOrderLineitem* target = ptr;
        bool done = false;
        try
        {
            if (ptr != null)
            {
                BuildSalesOrderLineCopy(ptr, value);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)target, block);
            }
        }
    }

    /// <summary>
    /// Assigns the 24-byte lines of [first, last) over live lines at dest, moving forward, and
    /// returns the end of the written range; three lines at dest give dest + 72. Forward order
    /// allows overlap only when dest lies at or below first.
    /// </summary>
    internal static unsafe LinkTxnLineDetail* CopyLinkRange(LinkTxnLineDetail* first, LinkTxnLineDetail* last, LinkTxnLineDetail* dest)
    {
        // The result is computed before the loop, so an empty range returns dest.
        LinkTxnLineDetail* result = (LinkTxnLineDetail*)(((byte*)last - (byte*)first) / 24 * 24 + (byte*)dest);
        LinkTxnLineDetail* current = first;
        if (first != last)
        {
            long offset = (byte*)dest - (byte*)first;
            do
            {
                AssignLinkTxnLine((LinkTxnLineDetail*)((byte*)current + offset), current);
                current = (LinkTxnLineDetail*)((byte*)current + 24);
            }
            while (current != last);
        }
        return result;
    }

    /// <summary>
    /// Fills the two-word iterator s: word 0 is copied from p's +0 and word 1 points at the first
    /// line. If first lies above last, _invalid_parameter_noinfo is called before the words are
    /// written. Returns s.
    /// </summary>
    internal static unsafe std.cx* GetBeginIterator(std.dj* p, std.cx* s)
    {
        LinkTxnLineDetail* first = (LinkTxnLineDetail*)(*(int*)((byte*)p + 12));
        *(int*)s = 0;
        if (!((uint)first <= (uint)(*(int*)((byte*)p + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((byte*)s + 4) = (int)first;
        return s;
    }

    /// <summary>
    /// The same as GetBeginIterator, except that word 1 points one past the last line.
    /// </summary>
    internal static unsafe std.cx* GetEndIterator(std.dj* p, std.cx* s)
    {
        LinkTxnLineDetail* last = (LinkTxnLineDetail*)(*(int*)((byte*)p + 16));
        *(int*)s = 0;
        if (!((uint)(*(int*)((byte*)p + 12)) <= (uint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((byte*)s + 4) = (int)last;
        return s;
    }

    /// <summary>
    /// A 24-byte detail line holds two plain words at +0 and +4, shared text at +8 and a double at
    /// +16; bytes +12 to +16 are not copied.
    /// </summary>
    internal static unsafe LinkTxnLineDetail* AssignLinkTxnLine(LinkTxnLineDetail* p, LinkTxnLineDetail* s)
    {
        *(int*)p = *(int*)s;
        *(int*)((byte*)p + 4) = *(int*)((byte*)s + 4);
        CopyBstrField((byte*)p, (byte*)s, 8);
        *(double*)((byte*)p + 16) = *(double*)((byte*)s + 16);
        return p;
    }

    /// <summary>
    /// Writes the span as a count of days in a double. With lDays 1, nHours 12, nMins 30 and nSecs
    /// 0 the span is 1 + 0.5 + 30/1440 = 1.5208333. The divisors are double, so 12 hours gives 0.5
    /// and not 0.
    /// </summary>
    internal static unsafe ATL.COleDateTimeSpan* InitDateTimeSpan(ATL.COleDateTimeSpan* p, int lDays, int nHours, int nMins, int nSecs)
    {
        double span = nHours / 24d + lDays + nMins / 1440d + nSecs / 86400d;
        *(double*)p = span;
        *(int*)((byte*)p + 8) = 0;
        // The word at +8 becomes 1 only when the span lies outside ±3.615897e+06 days; otherwise
        // it stays 0.
        if (span < -3.615897e+06 || span > 3.615897e+06)
        {
            *(int*)((byte*)p + 8) = 1;
        }
        return p;
    }

    /// <summary>
    /// Sends message 1029 with zero parameters to the window handle kept at +32 of the control, and
    /// returns SendMessageA's result.
    /// </summary>
    internal static unsafe int StepProgress(CProgressCtrl* p)
    {
        return SendMessageA(*(int*)((byte*)p + 32), 1029U, 0U, 0);
    }

    /// <summary>
    /// nPos is passed as wParam, so a negative value goes through as its unsigned bit pattern.
    /// </summary>
    internal static unsafe int SetProgressPos(CProgressCtrl* p, int nPos)
    {
        return SendMessageA(*(int*)((byte*)p + 32), 1026U, (uint)nPos, 0);
    }

    internal static unsafe int SetProgressStep(CProgressCtrl* p, int nStep)
    {
        return SendMessageA(*(int*)((byte*)p + 32), 1028U, (uint)nStep, 0);
    }

    /// <summary>
    /// The lower bound goes as wParam and the upper as lParam; the result is not returned.
    /// </summary>
    internal static unsafe void SetProgressRange(CProgressCtrl* p, int nLower, int nUpper)
    {
        SendMessageA(*(int*)((byte*)p + 32), 1030U, (uint)nLower, nUpper);
    }

    /// <summary>
    /// Reads the handle at +32; a null control gives a null handle instead of a read through null.
    /// </summary>
    internal static unsafe HWND__* GetSafeHwnd(CWnd* p)
    {
        int handle;
        if (p == null)
        {
            handle = 0;
        }
        else
        {
            handle = *(int*)((byte*)p + 32);
        }
        return (HWND__*)handle;
    }

    /// <summary>
    /// Sends message 240 to the handle at +32 and returns the result as it is.
    /// </summary>
    internal static unsafe int GetCheck(CButton* p)
    {
        return SendMessageA(*(int*)((byte*)p + 32), 240U, 0U, 0);
    }

    internal static unsafe int ShowMessageBox(CWnd* p, sbyte* lpszText, sbyte* lpszCaption, uint nType)
    {
        return MessageBox(p, lpszText, lpszCaption, nType);
    }

    /// <summary>
    /// The template id is cut to 16 bits, so 65537 becomes 1.
    /// </summary>
    internal static unsafe int InitDialog(CDialog* p, uint nIDTemplate, CWnd* pParentWnd)
    {
        return ConstructDialog(p, (ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// If text is non-null and has the same address as this block's narrow copy, p is returned
    /// unchanged. Otherwise the old block is released and a new block is built from text with a
    /// count of 1. A null text skips the address check and always builds a new block.
    /// </summary>
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* p, sbyte* text)
    {
        if (text != null)
        {
            uint handle = (uint)(*(int*)p);
            sbyte* current;
            if (handle != 0U)
            {
                _bstr_t.Data_t* data = (_bstr_t.Data_t*)handle;
                // The narrow copy is created on first need and cached at +4, so the check below
                // can compare against it.
                if (*(int*)((byte*)data + 4) == 0)
                {
                    *(int*)((byte*)data + 4) = (int)ConvertBSTRToString(*(int*)data);
                }
                current = (sbyte*)(*(int*)((byte*)data + 4));
            }
            else
            {
                current = null;
            }
            // This compares addresses, not contents; an equal string at another address still
            // rebuilds the block.
            if (current == text)
            {
                return p;
            }
        }
        // The old block is released before the new one is built, so if the build fails p holds
        // zero.
        uint old = (uint)(*(int*)p);
        if (old != 0U)
        {
            ReleaseBstrData(old);
            *(int*)p = 0;
        }
        // Twelve bytes hold three words: wide string, narrow copy and count.
        _bstr_t.Data_t* created = (_bstr_t.Data_t*)@new(12U);
        _bstr_t.Data_t* result;
        bool done = false;
        // If ConvertStringToBSTR throws, done stays false, the new block is deleted and the
        // exception goes on, leaving p zeroed.
        try
        {
            if (created != null)
            {
                *(int*)((byte*)created + 4) = 0;
                *(int*)((byte*)created + 8) = 1;
                *(int*)created = (int)ConvertStringToBSTR(text);
                result = created;
            }
            else
            {
                result = null;
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)created);
            }
        }
        *(int*)p = (int)result;
        // A null result occurs only when @new returned null; the word is already zero and
        // _com_issue_error is raised with the fixed code.
        if (result == null)
        {
            _com_issue_error(-2147024882);
        }
        return p;
    }

    /// <summary>
    /// True when CompareBstr returns 0, so a null block equals an empty string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BstrEquals(_bstr_t* p, _bstr_t* str)
    {
        return CompareBstr(p, str) == 0;
    }

    /// <summary>
    /// Compares 16-bit code units, without regard to culture, up to the shorter length. The first
    /// difference returns the difference of the unit values: 'a' (97) against 'c' (99) gives -2. If
    /// the shared prefix is equal, the shorter string sorts first, so "ab" against "abc" gives -1.
    /// </summary>
    internal static unsafe int CompareBstrData(_bstr_t.Data_t* p, _bstr_t.Data_t* str)
    {
        uint leftLength = SysStringLen(*(int*)p);
        uint rightLength = SysStringLen(*(int*)str);
        // The loop runs for the shorter length, so neither string is read past its end.
        uint remaining = leftLength;
        if (leftLength > rightLength)
        {
            remaining = rightLength;
        }
        char* left = (char*)(*(int*)p);
        char* right = (char*)(*(int*)str);
        while (remaining > 0U)
        {
            remaining--;
            ushort leftChar = *(ushort*)left;
            ushort rightChar = *(ushort*)right;
            left++;
            right++;
            if (leftChar != rightChar)
            {
                return leftChar - rightChar;
            }
        }
        int result;
        if (leftLength < rightLength)
        {
            result = -1;
        }
        else if (leftLength != rightLength)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns the word at +4 of the error object.
    /// </summary>
    internal static unsafe int GetErrorCode(_com_error* p)
    {
        return *(int*)((byte*)p + 4);
    }

    /// <summary>
    /// Releases only the text word at +0 and zeroes it.
    /// </summary>
    internal static unsafe void FreeTimeInterval(QB_TimeInterval* p)
    {
        uint handle = (uint)(*(int*)p);
        if (handle != 0U)
        {
            ReleaseBstrData(handle);
            *(int*)p = 0;
        }
    }

    /// <summary>
    /// Releases only the text word at +0 and zeroes it, the same as FreeTimeInterval.
    /// </summary>
    internal static unsafe void FreeFixedAssetSalesInfo(QB_FixedAssetSalesInfo* p)
    {
        uint handle = (uint)(*(int*)p);
        if (handle != 0U)
        {
            ReleaseBstrData(handle);
            *(int*)p = 0;
        }
    }

    internal static unsafe CRuntimeClass* GetRuntimeClass()
    {
        return GetThisClass();
    }

    /// <summary>
    /// Releases one hold on a text block. The last holder frees the wide string, the narrow copy
    /// and the block.
    /// </summary>
    internal static unsafe void ReleaseBstrData(uint handle)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)handle;
        // The count is decremented atomically. The handle must be nonzero because its fields are
        // read, and callers zero their own word afterwards.
        if (InterlockedDecrement((int*)((byte*)data + 8)) == 0)
        {
            uint wide = (uint)(*(int*)data);
            if (wide != 0U)
            {
                SysFreeString(wide);
            }
            uint narrow = (uint)(*(int*)((byte*)data + 4));
            if (narrow != 0U)
            {
                DeleteArray(narrow);
            }
            delete((void*)data);
        }
    }

    /// <summary>
    /// The same block is equal, and a null block counts as empty text. Otherwise CompareBstrData
    /// decides.
    /// </summary>
    internal static unsafe int CompareBstr(_bstr_t* p, _bstr_t* str)
    {
        _bstr_t.Data_t* left = (_bstr_t.Data_t*)(uint)(*(int*)p);
        _bstr_t.Data_t* right = (_bstr_t.Data_t*)(uint)(*(int*)str);
        if (left == right)
        {
            return 0;
        }
        if (left == null)
        {
            return SysStringLen(*(int*)right) == 0U ? 0 : -1;
        }
        if (right == null)
        {
            return SysStringLen(*(int*)left) == 0U ? 0 : 1;
        }
        return CompareBstrData(left, right);
    }

    /// <summary>
    /// Calls CopyBstrField for each offset in the order given.
    /// </summary>
    private static unsafe void CopyBstrFields(byte* target, byte* source, params int[] offsets)
    {
        foreach (int offset in offsets)
        {
            CopyBstrField(target, source, offset);
        }
    }

    /// <summary>
    /// Releases the text at each offset and zeroes its word. A list reference holds text at its +0
    /// and +4.
    /// </summary>
    internal static unsafe void ReleaseBstrFields(byte* target, params int[] offsets)
    {
        foreach (int offset in offsets)
        {
            uint handle = (uint)(*(int*)(target + offset));
            if (handle != 0U)
            {
                ReleaseBstrData(handle);
                *(int*)(target + offset) = 0;
            }
        }
    }

    /// <summary>
    /// A 16-byte list reference: text at +0 and +4 is shared, and the plain words at +8 and +12 are
    /// copied.
    /// </summary>
    internal static unsafe QB_ListRef* AssignListRef(QB_ListRef* p, QB_ListRef* s)
    {
        CopyBstrFields((byte*)p, (byte*)s, 0, 4);
        *(int*)((byte*)p + 8) = *(int*)((byte*)s + 8);
        *(int*)((byte*)p + 12) = *(int*)((byte*)s + 12);
        return p;
    }

    internal static unsafe std.v* AssignEntry(std.v* p, std.v* s)
    {
        // NativeMemory.Copy takes the source first, so s is copied into p as raw bytes with no
        // hold counting.
        NativeMemory.Copy(s, p, 28);
        return p;
    }

    /// <summary>
    /// The entry is plain bytes, so no zeroing is needed before assigning.
    /// </summary>
    internal static unsafe std.v* BuildEntryCopy(std.v* p, std.v* s)
    {
        return AssignEntry(p, s);
    }

    /// <summary>
    /// Below +120 the fields that the estimate and sales-order lines share; from +120 to +240 the
    /// line is copied as it is.
    /// </summary>
    internal static unsafe QB_PurchaseOrderLineitem* AssignPurchaseOrderLine(QB_PurchaseOrderLineitem* p, QB_PurchaseOrderLineitem* s)
    {
        byte* target = (byte*)p;
        byte* source = (byte*)s;
        CopyBstrFields(target, source, 0, 4, 8, 12, 16);
        AssignListRef((QB_ListRef*)(target + 20), (QB_ListRef*)(source + 20));
        AssignListRef((QB_ListRef*)(target + 36), (QB_ListRef*)(source + 36));
        CopyBstrField(target, source, 52);
        *(double*)(target + 56) = *(double*)(source + 56);
        CopyBstrField(target, source, 64);
        AssignListRef((QB_ListRef*)(target + 68), (QB_ListRef*)(source + 68));
        *(double*)(target + 88) = *(double*)(source + 88);
        *(double*)(target + 96) = *(double*)(source + 96);
        AssignListRef((QB_ListRef*)(target + 104), (QB_ListRef*)(source + 104));
        // DestroyPurchaseOrderLine releases only words below +120, which matches the raw copy
        // here.
        NativeMemory.Copy(source + 120, target + 120, 120);
        return p;
    }

    /// <summary>
    /// Five text fields, the detail lines at +20 through AssignLinkVector, and +44 to +144 as it is.
    /// </summary>
    internal static unsafe QB_TxnLink* AssignTxnLink(QB_TxnLink* p, QB_TxnLink* s)
    {
        CopyBstrFields((byte*)p, (byte*)s, 0, 4, 8, 12, 16);
        // The detail-line vector at +20 is copied element by element, not by address, so each link
        // owns its own lines.
        AssignLinkVector((std.dj*)((byte*)p + 20), (std.dj*)((byte*)s + 20));
        NativeMemory.Copy((byte*)s + 44, (byte*)p + 44, 100);
        return p;
    }

    // The copy builders start from zeroed storage and assign over it, so the copy shares the
    // source's text and releases nothing.
    internal static unsafe QB_EstimateLineitem* BuildEstimateLineCopy(QB_EstimateLineitem* p, QB_EstimateLineitem* s)
    {
        // 224 bytes (0xe0) is the stride used for estimate lines in every helper here.
        NativeMemory.Clear(p, 224);
        return AssignEstimateLine(p, s);
    }

    internal static unsafe QB_PurchaseOrderLineitem* BuildPurchaseOrderLineCopy(QB_PurchaseOrderLineitem* p, QB_PurchaseOrderLineitem* s)
    {
        // 240 bytes (0xf0), the purchase-order line stride.
        NativeMemory.Clear(p, 240);
        return AssignPurchaseOrderLine(p, s);
    }

    internal static unsafe QB_SalesOrderLineitem* BuildSalesOrderLineCopy(QB_SalesOrderLineitem* p, QB_SalesOrderLineitem* s)
    {
        // 216 bytes (0xd8), the sales-order line stride.
        NativeMemory.Clear(p, 216);
        return AssignSalesOrderLine(p, s);
    }

    internal static unsafe QB_TxnLink* BuildTxnLinkCopy(QB_TxnLink* p, QB_TxnLink* s)
    {
        // 144 bytes (0x90), the link stride.
        NativeMemory.Clear(p, 144);
        return AssignTxnLink(p, s);
    }

    internal static unsafe void ConstructLinkTxnLine(std.ek* allocator, LinkTxnLineDetail* ptr, LinkTxnLineDetail* value)
    {
        // The same zero-then-assign step for a 24-byte detail line; the allocator is not read, and
        // no cleanup runs if the assign throws.
        NativeMemory.Clear(ptr, 24);
        AssignLinkTxnLine(ptr, value);
    }

    // The destroyers release what a record holds and free no storage of the record's own.
    internal static unsafe void DestroyEstimateLine(QB_EstimateLineitem* p)
    {
        // Releases every text word of an estimate line, including the +0 and +4 words of its seven
        // list references.
        ReleaseBstrFields((byte*)p, 0, 4, 8, 12, 16, 20, 24, 36, 40, 52, 64, 68, 72, 104, 108, 128, 132, 160, 164, 176, 180, 192, 196, 208);
    }

    internal static unsafe void DestroyPurchaseOrderLine(QB_PurchaseOrderLineitem* p)
    {
        // Releases the text below +120, the same part that AssignPurchaseOrderLine copies field by
        // field.
        ReleaseBstrFields((byte*)p, 0, 4, 8, 12, 16, 20, 24, 36, 40, 52, 64, 68, 72, 104, 108);
    }

    internal static unsafe void DestroySalesOrderLine(QB_SalesOrderLineitem* p)
    {
        // Releases every text word of a sales-order line, including the +0 and +4 words of its six
        // list references.
        ReleaseBstrFields((byte*)p, 0, 4, 8, 12, 16, 20, 24, 36, 40, 52, 64, 68, 72, 104, 108, 120, 124, 144, 148, 172, 176, 188, 208, 212);
    }

    internal static unsafe void DestroyTxnLink(QB_TxnLink* p)
    {
        // After releasing the five text words, it destroys the detail lines, frees their storage
        // and zeroes first, last and end, so the vector reads as empty with no storage.
        ReleaseBstrFields((byte*)p, 0, 4, 8, 12, 16);
        byte* lines = (byte*)p + 20;
        int first = *(int*)(lines + 12);
        DestroyLinkElements((std.dj*)lines, first, *(int*)(lines + 16));
        delete((void*)first);
        *(int*)(lines + 12) = 0;
        *(int*)(lines + 16) = 0;
        *(int*)(lines + 20) = 0;
    }

    /// <summary>
    /// The three headers share their layout: text +0 to +16, two addresses at +20 and +60, and
    /// plain data from +100 to the end.
    /// </summary>
    private static unsafe void AssignHeader(byte* target, byte* source, int size)
    {
        CopyBstrFields(target, source, 0, 4, 8, 12, 16);
        AssignAddress((QB_Address*)(target + 20), (QB_Address*)(source + 20));
        AssignAddress((QB_Address*)(target + 60), (QB_Address*)(source + 60));
        // The plain tail is copied raw: 324 bytes for a 424-byte header and 292 for a 392-byte
        // one.
        NativeMemory.Copy(source + 100, target + 100, (nuint)(size - 100));
    }

    internal static unsafe QB_SalesOrderHeader* AssignSalesOrderHeader(QB_SalesOrderHeader* p, QB_SalesOrderHeader* s)
    {
        AssignHeader((byte*)p, (byte*)s, 424);
        return p;
    }

    internal static unsafe QB_PurchaseOrderHeader* AssignPurchaseOrderHeader(QB_PurchaseOrderHeader* p, QB_PurchaseOrderHeader* s)
    {
        AssignHeader((byte*)p, (byte*)s, 392);
        return p;
    }

    internal static unsafe QB_EstimateHeader* AssignEstimateHeader(QB_EstimateHeader* p, QB_EstimateHeader* s)
    {
        AssignHeader((byte*)p, (byte*)s, 392);
        return p;
    }

    /// <summary>
    /// Destroys every element from first to last and sets last to first; the storage stays.
    /// </summary>
    private static unsafe void EmptyVector<T>(byte* vector, int size, delegate*<T*, void> destroy) where T : unmanaged
    {
        // Stepping by size from first to last calls destroy once per element; an empty vector
        // calls it no times.
        for (int item = *(int*)(vector + 12); item != *(int*)(vector + 16); item += size)
        {
            destroy((T*)item);
        }
        *(int*)(vector + 16) = *(int*)(vector + 12);
    }

    internal static unsafe void ClearTxnLinkVector(std.dk* p)
    {
        EmptyVector<QB_TxnLink>((byte*)p, 0x90, &DestroyTxnLink);
    }

    internal static unsafe void ClearEstimateLineVector(std.dl* p)
    {
        EmptyVector<QB_EstimateLineitem>((byte*)p, 0xe0, &DestroyEstimateLine);
    }

    internal static unsafe void ClearPurchaseOrderLineVector(std.dm* p)
    {
        EmptyVector<QB_PurchaseOrderLineitem>((byte*)p, 0xf0, &DestroyPurchaseOrderLine);
    }

    internal static unsafe void ClearSalesOrderLineVector(std.dn* p)
    {
        EmptyVector<QB_SalesOrderLineitem>((byte*)p, 0xd8, &DestroySalesOrderLine);
    }

    internal static unsafe void ClearLinkVector(std.dj* p)
    {
        // The same as EmptyVector for 24-byte detail lines, done through DestroyLinkElements.
        DestroyLinkElements(p, *(int*)((byte*)p + 12), *(int*)((byte*)p + 16));
        *(int*)((byte*)p + 16) = *(int*)((byte*)p + 12);
    }

    internal static unsafe void DestroyLinkElements(std.dj* p, int first, int last)
    {
        // Passes the allocator address at +8, which DestroyLinkRange does not read.
        DestroyLinkRange((LinkTxnLineDetail*)first, (LinkTxnLineDetail*)last, (std.ek*)((byte*)p + 8), default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// For no elements it answers false and writes nothing. Otherwise first and last point at the
    /// new storage and the end of storage lies count elements past it.
    /// </summary>
    private static unsafe bool AllocateVector(byte* vector, uint count, int size)
    {
        if (count == 0U)
        {
            return false;
        }
        // The storage is raw: elements must be constructed before use, and last starts at first.
        // For count 3 and size 24, end is first + 72.
        int first = (int)@new(count * (uint)size);
        *(int*)(vector + 12) = first;
        *(int*)(vector + 16) = first;
        *(int*)(vector + 20) = first + (int)count * size;
        return true;
    }

    internal static unsafe bool AllocateTxnLinkVector(std.dk* p, uint count)
    {
        return AllocateVector((byte*)p, count, 0x90);
    }

    internal static unsafe bool AllocateEstimateLineVector(std.dl* p, uint count)
    {
        return AllocateVector((byte*)p, count, 0xe0);
    }

    internal static unsafe bool AllocatePurchaseOrderLineVector(std.dm* p, uint count)
    {
        return AllocateVector((byte*)p, count, 0xf0);
    }

    internal static unsafe bool AllocateSalesOrderLineVector(std.dn* p, uint count)
    {
        return AllocateVector((byte*)p, count, 0xd8);
    }

    internal static unsafe bool AllocateLinkVector(std.dj* p, uint count)
    {
        return AllocateVector((byte*)p, count, 24);
    }

    /// <summary>
    /// Builds a copy of each element of [first, last) at dest, in order, with the vector's
    /// allocator at +8, and answers the end of what it built.
    /// </summary>
    private static unsafe T* BuildCopies<T, TAllocator>(byte* vector, T* first, T* last, T* dest, int size, delegate*<TAllocator*, T*, T*, void> construct) where T : unmanaged where TAllocator : unmanaged
    {
        for (; first != last; first = (T*)((byte*)first + size), dest = (T*)((byte*)dest + size))
        {
            // dest moves with first, and the returned pointer is the new last word for the vector.
            construct((TAllocator*)(vector + 8), dest, first);
        }
        return dest;
    }

    internal static unsafe QB_TxnLink* BuildTxnLinkCopies(std.dk* p, QB_TxnLink* first, QB_TxnLink* last, QB_TxnLink* dest)
    {
        return BuildCopies<QB_TxnLink, std.em>((byte*)p, first, last, dest, 0x90, &ConstructTxnLink);
    }

    internal static unsafe QB_EstimateLineitem* BuildEstimateLineCopies(std.dl* p, QB_EstimateLineitem* first, QB_EstimateLineitem* last, QB_EstimateLineitem* dest)
    {
        return BuildCopies<QB_EstimateLineitem, std.eo>((byte*)p, first, last, dest, 0xe0, &ConstructEstimateLine);
    }

    internal static unsafe QB_PurchaseOrderLineitem* BuildPurchaseOrderLineCopies(std.dm* p, QB_PurchaseOrderLineitem* first, QB_PurchaseOrderLineitem* last, QB_PurchaseOrderLineitem* dest)
    {
        return BuildCopies<QB_PurchaseOrderLineitem, std.eq>((byte*)p, first, last, dest, 0xf0, &ConstructPurchaseOrderLine);
    }

    internal static unsafe QB_SalesOrderLineitem* BuildSalesOrderLineCopies(std.dn* p, QB_SalesOrderLineitem* first, QB_SalesOrderLineitem* last, QB_SalesOrderLineitem* dest)
    {
        return BuildCopies<QB_SalesOrderLineitem, std.es>((byte*)p, first, last, dest, 0xd8, &ConstructSalesOrderLine);
    }

    internal static unsafe LinkTxnLineDetail* BuildLinkCopies(std.dj* p, LinkTxnLineDetail* first, LinkTxnLineDetail* last, LinkTxnLineDetail* dest)
    {
        return BuildCopies<LinkTxnLineDetail, std.ek>((byte*)p, first, last, dest, 24, &ConstructLinkTxnLine);
    }

    /// <summary>
    /// Assigns each element of [first, last) over the live one at dest, in order, and answers dest
    /// past the last one.
    /// </summary>
    private static unsafe T* AssignRange<T>(T* first, T* last, T* dest, int size, delegate*<T*, T*, T*> assign) where T : unmanaged
    {
        // Each assign releases the target's old text before sharing the source's; for two 144-byte
        // links the result is dest + 288.
        for (; first != last; first = (T*)((byte*)first + size), dest = (T*)((byte*)dest + size))
        {
            assign(dest, first);
        }
        return dest;
    }

    internal static unsafe QB_TxnLink* CopyTxnLinkRange(QB_TxnLink* first, QB_TxnLink* last, QB_TxnLink* dest)
    {
        // Assigns 144-byte links through AssignTxnLink, which also reassigns each link's detail
        // lines.
        return AssignRange(first, last, dest, 0x90, &AssignTxnLink);
    }

    internal static unsafe QB_EstimateLineitem* CopyEstimateLineRange(QB_EstimateLineitem* first, QB_EstimateLineitem* last, QB_EstimateLineitem* dest)
    {
        // Assigns 224-byte estimate lines through AssignEstimateLine over live targets.
        return AssignRange(first, last, dest, 0xe0, &AssignEstimateLine);
    }

    internal static unsafe QB_PurchaseOrderLineitem* CopyPurchaseOrderLineRange(QB_PurchaseOrderLineitem* first, QB_PurchaseOrderLineitem* last, QB_PurchaseOrderLineitem* dest)
    {
        // Assigns 240-byte purchase-order lines through AssignPurchaseOrderLine over live targets.
        return AssignRange(first, last, dest, 0xf0, &AssignPurchaseOrderLine);
    }

    internal static unsafe QB_SalesOrderLineitem* CopySalesOrderLineRange(QB_SalesOrderLineitem* first, QB_SalesOrderLineitem* last, QB_SalesOrderLineitem* dest)
    {
        // Assigns 216-byte sales-order lines through AssignSalesOrderLine over live targets.
        return AssignRange(first, last, dest, 0xd8, &AssignSalesOrderLine);
    }
}
