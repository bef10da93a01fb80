/*
 * Builds one estimate record by hand in the Module1 heap, copies it with AssignEstimate, and
 * prints the copy's customer, lines and link details. It then steps a progress bar and ends with a
 * message box. Text fields are written through AssignBstr and read back by following two words to
 * UTF-16 text. Vectors are records with their first, last and end-of-storage addresses at +12, +16
 * and +20. Every address is held in a 32-bit int, so these casts depend on the heap lying below 2
 * GiB.
 */
using System;
using System.Runtime.InteropServices;

// Plays the part of the program that these helpers belong to: it copies an estimate as the
// program's dialogs would, through the stand-ins in stubs/.
internal static unsafe class Program
{
    private static sbyte* Narrow(string text)
    {
        // The ANSI copy comes from Marshal's global allocator, not the Module1 heap, so it never
        // counts among LiveBlocks.
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }

    private static string Text(byte* field)
    {
        // A text field holds the address of a data block whose first word points to UTF-16 text,
        // and PtrToStringUni reads that text up to its closing zero.
        return Marshal.PtrToStringUni(*(int*)*(int*)field);
    }

    /// <summary>
    /// Lays out a vector of count elements of size bytes and answers its first element.
    /// </summary>
    private static byte* Vector(byte* vector, int count, int size)
    {
        // Last and end of storage both sit count * size past first, so the vector is full. For 3
        // lines of 0xe0 bytes, both are first + 672.
        byte* first = (byte*)Module1.@new((uint)(count * size));
        *(int*)(vector + 12) = (int)first;
        *(int*)(vector + 16) = (int)(first + count * size);
        *(int*)(vector + 20) = (int)(first + count * size);
        return first;
    }

    private static void Main(string[] args)
    {
        string customer = args.Length > 0 ? args[0] : "Acme Hardware";
        string[] descriptions = args.Length > 1 ? args[1..] : new[] { "Oak shelving", "Brass hinges", "Delivery" };

        // CreateSessionManager writes the new object's address into this word, and
        // DerefQBSessionManager answers the same address.
        int session = 0;
        Module1.CreateSessionManager((pf*)&session, Module1.SessionManagerClassId, null, 1U);
        Console.WriteLine($"Session manager at 0x{(int)Module1.DerefQBSessionManager((pf*)&session):X8}");

        // An estimate: its links at +392 and its lines at +416.
        byte* estimate = (byte*)Module1.@new(440U);
        Module1.AssignBstr((_bstr_t*)estimate, Narrow(customer));
        byte* lines = Vector(estimate + 416, descriptions.Length, 0xe0);
        for (int i = 0; i < descriptions.Length; i++)
        {
            Module1.AssignBstr((_bstr_t*)(lines + i * 0xe0), Narrow(descriptions[i]));
        }
        byte* link = Vector(estimate + 392, 1, 0x90);
        Module1.AssignBstr((_bstr_t*)link, Narrow("Sales order 1001"));
        // The link's detail vector sits at +20 inside the 0x90-byte link. Each 24-byte detail has
        // its text at +8 and an amount at +16.
        byte* details = Vector(link + 20, 2, 24);
        for (int i = 0; i < 2; i++)
        {
            Module1.AssignBstr((_bstr_t*)(details + i * 24 + 8), Narrow($"Order line {i + 1}"));
            *(double*)(details + i * 24 + 16) = 100.0 * (i + 1);
        }

        byte* copy = (byte*)Module1.@new(440U);
        Module1.AssignEstimate((QB_Estimate*)copy, (QB_Estimate*)estimate);
        Console.WriteLine($"Copied the estimate for {Text(copy)}");

        // The copy holds vectors of its own, so its first line is read from the copy's +416 vector
        // rather than reused from lines.
        byte* copiedLines = (byte*)*(int*)(copy + 416 + 12);
        for (int i = 0; i < descriptions.Length; i++)
        {
            byte* line = copiedLines + i * 0xe0;
            Console.WriteLine($"  line {i + 1}: {Text(line)} (equal to the source's: {Module1.BstrEquals((_bstr_t*)line, (_bstr_t*)(lines + i * 0xe0))})");
        }

        byte* copiedLink = (byte*)*(int*)(copy + 392 + 12);
        // Each iterator is two words: the container word, then the element address. The loop walks
        // from word 1 of begin to word 1 of end in 24-byte steps.
        long* begin = stackalloc long[1];
        long* end = stackalloc long[1];
        Module1.GetBeginIterator((std.dj*)(copiedLink + 20), (std.cx*)begin);
        Module1.GetEndIterator((std.dj*)(copiedLink + 20), (std.cx*)end);
        int detailCount = 0;
        for (int position = *((int*)begin + 1); position != *((int*)end + 1); position += 24)
        {
            Console.WriteLine($"  {Text(copiedLink)}, detail: {Text((byte*)position + 8)}, {*(double*)(position + 16):0.00}");
            detailCount++;
        }

        // The word at +32 is where ConstructDialog keeps a window's handle, and it is set to 1
        // here. SendMessageA answers 0 for handle 0 and keeps no state for it.
        byte* bar = (byte*)Module1.@new(64U);
        *(int*)(bar + 32) = 1;
        Module1.SetProgressRange((CProgressCtrl*)bar, 0, descriptions.Length);
        Module1.SetProgressStep((CProgressCtrl*)bar, 1);
        Module1.SetProgressPos((CProgressCtrl*)bar, 0);
        for (int i = 0; i < descriptions.Length; i++)
        {
            // If StepProgress answers the position before the step, as PBM_STEPIT does in
            // SendMessageA, then with range 0 to 3 and step 1 this prints 1, 2 and 3.
            Console.WriteLine($"  progress {Module1.StepProgress((CProgressCtrl*)bar) + 1} of {descriptions.Length}");
        }

        Module1.ShowMessageBox(null, Narrow($"Copied {descriptions.Length} lines and {detailCount} link details for {customer}."), Narrow("Estimate"), 0U);
    }
}
