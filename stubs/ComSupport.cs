// Stand-in for the COM support library: narrow text to BSTR and back, and the raise of a COM
// error. Both texts come from the C runtime stand-in's heap.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
    /// <summary>
    /// A BSTR: its byte length in the word before the first character, then UTF-16 text and a
    /// closing zero.
    /// </summary>
    internal static unsafe char* ConvertStringToBSTR(sbyte* text)
    {
        if (text == null)
        {
            return null;
        }
        string value = Marshal.PtrToStringAnsi((nint)text);
        byte* block = (byte*)AllocateBlock((uint)(value.Length * 2 + 6));
        *(int*)block = value.Length * 2;
        char* result = (char*)(block + 4);
        value.AsSpan().CopyTo(new Span<char>(result, value.Length));
        return result;
    }

    internal static unsafe sbyte* ConvertBSTRToString(int bstr)
    {
        if (bstr == 0)
        {
            return null;
        }
        byte[] bytes = Encoding.UTF8.GetBytes(new string((char*)bstr, 0, (int)SysStringLen(bstr)));
        byte* result = (byte*)AllocateBlock((uint)bytes.Length + 1U);
        Marshal.Copy(bytes, 0, (nint)result, bytes.Length);
        return (sbyte*)result;
    }

    internal static void _com_issue_error(int hr)
    {
        throw new COMException("COM error 0x" + hr.ToString("X8"), hr);
    }
}
