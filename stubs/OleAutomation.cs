// Stand-in for OLE Automation's BSTR functions, over the BSTRs that the COM support stand-in makes.
internal partial class Module1
{
    internal static unsafe uint SysStringLen(int bstr)
    {
        if (bstr == 0)
        {
            return 0U;
        }
        return *(uint*)(bstr - 4) / 2U;
    }

    internal static unsafe void SysFreeString(uint bstr)
    {
        if (bstr != 0U)
        {
            FreeBlock((void*)(bstr - 4U));
        }
    }
}
