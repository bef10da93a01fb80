using System.Text;
using Xunit;

// The stand-in heap is one shared region, and its live count is read by the tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Records, text and vectors laid out as the program lays them out, in the stand-in heap.
/// </summary>
internal static unsafe class Native
{
    internal static byte* Block(uint size)
    {
        return (byte*)Module1.@new(size);
    }

    internal static void SetText(byte* record, int offset, string text)
    {
        fixed (byte* narrow = Encoding.UTF8.GetBytes(text + "\0"))
        {
            Module1.AssignBstr((_bstr_t*)(record + offset), (sbyte*)narrow);
        }
    }

    internal static string Text(byte* record, int offset)
    {
        int data = *(int*)(record + offset);
        if (data == 0)
        {
            return null;
        }
        int wide = *(int*)data;
        return new string((char*)wide, 0, (int)Module1.SysStringLen(wide));
    }

    /// <summary>
    /// The holder count of the text block at offset.
    /// </summary>
    internal static int Holders(byte* record, int offset)
    {
        return *(int*)(*(int*)(record + offset) + 8);
    }

    /// <summary>
    /// Lays out a vector at the given place: storage for capacity elements, one element for each
    /// text, the text at textOffset of its element.
    /// </summary>
    internal static byte* Fill(byte* vector, int size, int capacity, int textOffset, params string[] texts)
    {
        if (capacity > 0)
        {
            byte* first = Block((uint)(size * capacity));
            *(int*)(vector + 12) = (int)first;
            *(int*)(vector + 16) = (int)(first + texts.Length * size);
            *(int*)(vector + 20) = (int)(first + capacity * size);
            // Storage past the last element is raw, as a debug heap leaves it.
            System.Runtime.InteropServices.NativeMemory.Fill(first + texts.Length * size, (nuint)((capacity - texts.Length) * size), 0xCD);
            for (int i = 0; i < texts.Length; i++)
            {
                SetText(first + i * size, textOffset, texts[i]);
            }
        }
        return vector;
    }

    internal static byte* Element(byte* vector, int index, int size)
    {
        return (byte*)*(int*)(vector + 12) + index * size;
    }

    internal static int Count(byte* vector, int size)
    {
        return (*(int*)(vector + 16) - *(int*)(vector + 12)) / size;
    }
}
