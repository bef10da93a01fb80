// Stand-in for the C runtime: operator new and delete, the COM support library's free of the
// narrow text it made, and the invalid-parameter handler. The heap is one region, mapped once
// below 2 GiB, so that every address fits the 32-bit words that Module1 keeps.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private const uint HeapSize = 64 << 20;
    private static unsafe byte* heap;
    private static uint heapUsed;
    private static readonly Dictionary<uint, Stack<uint>> freeBlocks = new Dictionary<uint, Stack<uint>>();

    /// <summary>
    /// Blocks taken from the heap and not yet given back.
    /// </summary>
    internal static int LiveBlocks;

    [DllImport("libc")]
    private static extern nint mmap(nint address, nuint length, int protection, int flags, int descriptor, nint offset);

    /// <summary>
    /// Each block carries its rounded size in the word before it, so that a freed block can be
    /// reused for a request of the same size.
    /// </summary>
    private static unsafe void* AllocateBlock(uint size)
    {
        if (heap == null)
        {
            // Read and write, private and anonymous, at a low hint.
            nint region = mmap(0x10000000, HeapSize, 3, 0x22, -1, 0);
            if (region == -1 || (ulong)region + HeapSize > 0x80000000UL)
            {
                throw new InvalidOperationException("The heap region could not be mapped below 2 GiB.");
            }
            heap = (byte*)region;
        }
        uint rounded = (size + 7U) & ~7U;
        byte* block;
        if (freeBlocks.TryGetValue(rounded, out Stack<uint> reusable) && reusable.Count != 0)
        {
            block = (byte*)reusable.Pop();
        }
        else
        {
            if (heapUsed + rounded + 8U > HeapSize)
            {
                throw new OutOfMemoryException("The heap region is full.");
            }
            block = heap + heapUsed + 8;
            *(uint*)(block - 4) = rounded;
            heapUsed += rounded + 8U;
        }
        NativeMemory.Clear(block, rounded);
        LiveBlocks++;
        return block;
    }

    private static unsafe void FreeBlock(void* block)
    {
        if (block != null)
        {
            uint rounded = *(uint*)((byte*)block - 4);
            if (!freeBlocks.TryGetValue(rounded, out Stack<uint> reusable))
            {
                reusable = new Stack<uint>();
                freeBlocks[rounded] = reusable;
            }
            reusable.Push((uint)block);
            LiveBlocks--;
        }
    }

    internal static unsafe void* @new(uint size)
    {
        return AllocateBlock(size);
    }

    internal static unsafe void delete(void* block)
    {
        FreeBlock(block);
    }

    /// <summary>
    /// The placement form frees nothing.
    /// </summary>
    internal static unsafe void delete(void* block, void* place)
    {
    }

    internal static unsafe void DeleteArray(uint text)
    {
        FreeBlock((void*)text);
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new InvalidOperationException("Invalid parameter: the C runtime's handler would end the program here.");
    }
}
