// Stand-in for MFC: the message box, the dialog's constructor from a template, and the dialog's
// runtime class. No window is made: a message box writes to standard output and answers the
// button that Enter would press.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private static unsafe CRuntimeClass* dialogClass;

    // The buttons of each MB_ type from MB_OK to MB_CANCELTRYCONTINUE: IDOK 1, IDCANCEL 2,
    // IDABORT 3, IDRETRY 4, IDIGNORE 5, IDYES 6, IDNO 7, IDTRYAGAIN 10, IDCONTINUE 11.
    private static readonly int[][] messageBoxButtons =
    {
        new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 },
        new[] { 2, 10, 11 },
    };

    internal static unsafe int MessageBox(CWnd* window, sbyte* text, sbyte* caption, uint type)
    {
        Console.WriteLine("[" + Marshal.PtrToStringAnsi((nint)caption) + "] " + Marshal.PtrToStringAnsi((nint)text));
        int[] buttons = messageBoxButtons[type & 0xF];
        // MB_DEFBUTTON2 0x100, MB_DEFBUTTON3 0x200
        int defaultButton = (int)((type >> 8) & 0xF);
        return defaultButton < buttons.Length ? buttons[defaultButton] : buttons[0];
    }

    /// <summary>
    /// The window handle at +32 stays 0 until the dialog is created; the template id is kept at
    /// +64 and the parent at +68.
    /// </summary>
    internal static unsafe int ConstructDialog(CDialog* p, ushort id, CWnd* parent)
    {
        *(int*)((byte*)p + 32) = 0;
        *(int*)((byte*)p + 64) = id;
        *(int*)((byte*)p + 68) = (int)parent;
        return (int)p;
    }

    /// <summary>
    /// The narrow class name at +0 and the object size at +4.
    /// </summary>
    internal static unsafe CRuntimeClass* GetThisClass()
    {
        if (dialogClass == null)
        {
            byte[] name = { (byte)'C', (byte)'D', (byte)'i', (byte)'a', (byte)'l', (byte)'o', (byte)'g', 0 };
            byte* text = (byte*)@new((uint)name.Length);
            Marshal.Copy(name, 0, (nint)text, name.Length);
            dialogClass = (CRuntimeClass*)@new(28U);
            *(int*)dialogClass = (int)text;
            *(int*)((byte*)dialogClass + 4) = 96;
        }
        return dialogClass;
    }
}
