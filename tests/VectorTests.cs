/*
 * Checks Module1's vector copies, iterators and entry helpers on vectors laid out by Native, with
 * first, last and end-of-storage addresses at +12, +16 and +20 of a vector record. One theory runs
 * five element kinds through four assignment cases: an empty source, fewer elements, more within
 * the storage, and more than the storage. CopyOver checks shared text, copied numbers and the
 * live-block count for each case. Whole documents are then copied and torn down to show that every
 * block they took is given back. The iterator tests cover the two-word iterator layout and the
 * cases that reach the invalid-parameter handler, which throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Native;

public unsafe class VectorTests
{
    private delegate void Copy(byte* target, byte* source);

    // The element size, where each element holds text and a plain number, and the copy.
    private sealed record Kind(int Size, int TextOffset, int NumberOffset, Copy Copy);

    /// <summary>
    /// Each kind gives the element size, where the element's text and a double sit, and the Module1
    /// copy to run. Link details are 24 bytes with text at +8 and a number at +16, while the larger
    /// kinds keep text at +0.
    /// </summary>
    private static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>
    {
        ["links"] = new Kind(0x90, 0, 48, (t, s) => Module1.AssignTxnLinkVector((std.dk*)t, (std.dk*)s)),
        ["estimate lines"] = new Kind(0xe0, 0, 120, (t, s) => Module1.AssignEstimateLineVector((std.dl*)t, (std.dl*)s)),
        ["purchase-order lines"] = new Kind(0xf0, 0, 128, (t, s) => Module1.AssignPurchaseOrderLineVector((std.dm*)t, (std.dm*)s)),
        ["sales-order lines"] = new Kind(0xd8, 0, 136, (t, s) => Module1.AssignSalesOrderLineVector((std.dn*)t, (std.dn*)s)),
        ["link details"] = new Kind(24, 8, 16, (t, s) => Module1.AssignLinkVector((std.dj*)t, (std.dj*)s)),
    };

    public static TheoryData<string> Kinds => new TheoryData<string>(kinds.Keys);

    /// <summary>
    /// Copies a source of the given texts over a target of oldCount elements in storage for
    /// capacity, and checks that the target then shares the source's text and numbers and that
    /// every old text was freed. Answers whether the target's storage stayed where it was.
    /// </summary>
    private static bool CopyOver(string name, int oldCount, int capacity, params string[] texts)
    {
        Kind kind = kinds[name];
        // Capacity equals the text count, so the source is full. With no texts, Fill lays out no
        // storage and the cleared record is an empty vector.
        byte* source = Fill(Block(24U), kind.Size, texts.Length, kind.TextOffset, texts);
        for (int i = 0; i < texts.Length; i++)
        {
            *(double*)(Element(source, i, kind.Size) + kind.NumberOffset) = i + 0.5;
        }
        string[] old = new string[oldCount];
        Array.Fill(old, "old");
        // The target has capacity slots but only oldCount elements. Fill marks the rest with 0xCD,
        // so the copy must build elements in those slots rather than assign over them.
        byte* target = Fill(Block(24U), kind.Size, capacity, kind.TextOffset, old);
        // The storage address is kept so the result can tell whether the copy took new storage.
        int storage = *(int*)(target + 12);
        int live = Module1.LiveBlocks;

        kind.Copy(target, source);

        Assert.Equal(texts.Length, Count(target, kind.Size));
        for (int i = 0; i < texts.Length; i++)
        {
            byte* copy = Element(target, i, kind.Size);
            Assert.Equal(texts[i], Text(copy, kind.TextOffset));
            // Two holders, the source element and the copied one, show that the text is shared and
            // not duplicated.
            Assert.Equal(2, Holders(copy, kind.TextOffset));
            Assert.Equal(i + 0.5, *(double*)(copy + kind.NumberOffset));
        }
        // Each old element's text frees its data block and BSTR, two blocks. New storage taken and
        // old storage freed cancel out, so with one old element the count falls by 2 whether or
        // not the storage moves.
        Assert.Equal(live - 2 * oldCount, Module1.LiveBlocks);
        return storage == *(int*)(target + 12);
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void AnEmptySourceEmptiesTheTargetAndKeepsItsStorage(string kind)
    {
        // An empty source over two elements in storage for two leaves nothing, and the storage
        // stays.
        Assert.True(CopyOver(kind, 2, 2));
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void FewerElementsAreAssignedOverTheFirstAndTheRestDestroyed(string kind)
    {
        // Two texts over three elements: the first two are assigned, the third is destroyed, and
        // the storage is kept.
        Assert.True(CopyOver(kind, 3, 3, "a", "b"));
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void MoreElementsWithinTheStorageAreAssignedAndTheRestBuilt(string kind)
    {
        // Three texts over one element in storage for four: one is assigned and two are built in
        // the unused slots.
        Assert.True(CopyOver(kind, 1, 4, "a", "b", "c"));
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void MoreElementsThanTheStorageFreeItAndTakeNewStorage(string kind)
    {
        // Three texts into storage for one: the old storage is freed and new storage taken, so the
        // address changes.
        Assert.False(CopyOver(kind, 1, 1, "a", "b", "c"));
    }

    [Theory]
    [InlineData("sales order")]
    [InlineData("purchase order")]
    [InlineData("estimate")]
    public void AWholeDocumentIsCopiedAndItsCopyDestroyedGivesBackAllItTook(string name)
    {
        // For each document: record size, offset of the line vector, offset of the link vector and
        // line element size. The estimate and the purchase order are both 440 bytes, with their
        // two vectors in swapped places.
        var (size, lines, links, lineSize) = name switch
        {
            "sales order" => (472, 424, 448, 0xd8),
            "purchase order" => (440, 392, 416, 0xf0),
            _ => (440, 416, 392, 0xe0),
        };
        // The source gets text at +0, +20 and +96, a plain word at +100, two lines, and one link
        // whose detail vector at +20 holds two details.
        byte* source = Block((uint)size);
        SetText(source, 0, "Customer");
        SetText(source, 20, "Bill street");
        SetText(source, 96, "Ship country");
        *(int*)(source + 100) = 77;
        Fill(source + lines, lineSize, 2, 0, "first line", "second line");
        byte* link = Element(Fill(source + links, 0x90, 1, 0, "link"), 0, 0x90);
        Fill(link + 20, 24, 2, 8, "first detail", "second detail");

        byte* copy = Block((uint)size);
        int live = Module1.LiveBlocks;
        switch (name)
        {
            case "sales order": Module1.AssignSalesOrder((QB_SalesOrder*)copy, (QB_SalesOrder*)source); break;
            case "purchase order": Module1.AssignPurchaseOrder((QB_PurchaseOrder*)copy, (QB_PurchaseOrder*)source); break;
            default: Module1.AssignEstimate((QB_Estimate*)copy, (QB_Estimate*)source); break;
        }

        // Texts are shared, so the only new blocks are storage for the lines, the links and the
        // copied link's details, three in all.
        Assert.Equal(live + 3, Module1.LiveBlocks);
        Assert.Equal("Customer", Text(copy, 0));
        Assert.Equal("Bill street", Text(copy, 20));
        Assert.Equal("Ship country", Text(copy, 96));
        Assert.Equal(77, *(int*)(copy + 100));
        Assert.Equal("second line", Text(Element(copy + lines, 1, lineSize), 0));
        byte* copiedLink = Element(copy + links, 0, 0x90);
        Assert.Equal("link", Text(copiedLink, 0));
        Assert.Equal(2, Count(copiedLink + 20, 24));
        Assert.Equal("second detail", Text(Element(copiedLink + 20, 1, 24), 8));
        // The copied detail shares the source's text, so it has two holders.
        Assert.Equal(2, Holders(Element(copiedLink + 20, 1, 24), 8));

        // Offsets 0 to 96 in steps of 4 cover every word before the plain value at +100.
        for (int offset = 0; offset < 100; offset += 4)
        {
            Module1.ReleaseBstrFields(copy, offset);
        }
        switch (name)
        {
            case "sales order": Module1.ClearSalesOrderLineVector((std.dn*)(copy + lines)); break;
            case "purchase order": Module1.ClearPurchaseOrderLineVector((std.dm*)(copy + lines)); break;
            default: Module1.ClearEstimateLineVector((std.dl*)(copy + lines)); break;
        }
        Module1.ClearTxnLinkVector((std.dk*)(copy + links));
        // The count comes back exactly to live, so the clear helpers destroy the elements,
        // including the link's detail storage. They leave each vector's own storage, which is
        // deleted here.
        Module1.delete((void*)*(int*)(copy + lines + 12));
        Module1.delete((void*)*(int*)(copy + links + 12));
        Assert.Equal(live, Module1.LiveBlocks);
        // Once the copy has let go, the source's detail text is back to a single holder.
        Assert.Equal(1, Holders(Element(link + 20, 1, 24), 8));
    }

    [Fact]
    public void BeginAndEndIteratorsHoldTheContainerAndTheFirstAndLastPositions()
    {
        // Two elements in storage for three. The vector's first word, 0x1234, is copied by each
        // iterator as its container word.
        byte* vector = Fill(Block(24U), 24, 3, 8, "a", "b");
        *(int*)vector = 0x1234;
        byte* iterators = Block(48U);
        Module1.GetBeginIterator((std.dj*)vector, (std.cx*)iterators);
        Module1.GetEndIterator((std.dj*)vector, (std.cx*)(iterators + 8));
        Module1.GetBeginIterator((std.dp*)vector, (std.hp*)(iterators + 16));
        Module1.GetEndIterator((std.dp*)vector, (std.hp*)(iterators + 24));
        Module1.GetBeginIterator((std.kc*)vector, (std.im*)(iterators + 32));
        Module1.GetEndIterator((std.kc*)vector, (std.im*)(iterators + 40));
        // Each begin iterator is followed 8 bytes later by its end iterator, each holding the
        // container word and then the first or last address.
        for (int begin = 0; begin < 48; begin += 16)
        {
            Assert.Equal(0x1234, *(int*)(iterators + begin));
            Assert.Equal(*(int*)(vector + 12), *(int*)(iterators + begin + 4));
            Assert.Equal(0x1234, *(int*)(iterators + begin + 8));
            Assert.Equal(*(int*)(vector + 16), *(int*)(iterators + begin + 12));
        }
        // Begin and end differ, while a begin taken through another vector type with the same
        // words counts as equal.
        Assert.True(Module1.IteratorsDiffer((std.jh*)iterators, (std.jh*)(iterators + 8)));
        Assert.False(Module1.IteratorsDiffer((std.jh*)iterators, (std.jh*)(iterators + 16)));
    }

    [Fact]
    public void DetachedOrForeignIteratorsAndABeginPastItsEndReachTheInvalidParameterHandler()
    {
        // The first iterator has container 0 and the second has container 0x1234.
        byte* iterators = Block(16U);
        *(int*)(iterators + 8) = 0x1234;
        // An iterator without a container is refused, even when compared with itself.
        Assert.Throws<InvalidOperationException>(() => Module1.IteratorsDiffer((std.jh*)iterators, (std.jh*)iterators));
        *(int*)iterators = 0x5678;
        // Iterators from different containers are refused as well.
        Assert.Throws<InvalidOperationException>(() => Module1.IteratorsDiffer((std.jh*)iterators, (std.jh*)(iterators + 8)));

        byte* vector = Block(24U);
        *(int*)(vector + 12) = 0x200;
        *(int*)(vector + 16) = 0x100;
        // With first above last, every begin and end helper raises. The begin iterator's container
        // word has already been cleared when it does.
        Assert.Throws<InvalidOperationException>(() => Module1.GetBeginIterator((std.dj*)vector, (std.cx*)iterators));
        Assert.Equal(0, *(int*)iterators);
        Assert.Throws<InvalidOperationException>(() => Module1.GetEndIterator((std.dj*)vector, (std.cx*)iterators));
        Assert.Throws<InvalidOperationException>(() => Module1.GetBeginIterator((std.dp*)vector, (std.hp*)iterators));
        Assert.Throws<InvalidOperationException>(() => Module1.GetEndIterator((std.dp*)vector, (std.hp*)iterators));
        Assert.Throws<InvalidOperationException>(() => Module1.GetBeginIterator((std.kc*)vector, (std.im*)iterators));
        Assert.Throws<InvalidOperationException>(() => Module1.GetEndIterator((std.kc*)vector, (std.im*)iterators));
    }

    [Fact]
    public void LineAddIteratorsStartEmptyAndCompareTheirPositionsUnsigned()
    {
        // Both iterators have container 0x1234, with positions 5 and -1. Read unsigned, -1 is
        // 0xFFFFFFFF, so 5 comes first, and both the reverse and the equal comparisons are false.
        byte* iterators = Block(16U);
        *(int*)iterators = 0x1234;
        *(int*)(iterators + 4) = 5;
        *(int*)(iterators + 8) = 0x1234;
        *(int*)(iterators + 12) = -1;
        Assert.True(Module1.IsEstimateLineAddIteratorBefore((std.cm*)iterators, (std.cm*)(iterators + 8)));
        Assert.True(Module1.IsSalesOrderLineAddIteratorBefore((std.cu*)iterators, (std.cu*)(iterators + 8)));
        Assert.True(Module1.IsPurchaseOrderLineAddIteratorBefore((std.ct*)iterators, (std.ct*)(iterators + 8)));
        Assert.False(Module1.IsEstimateLineAddIteratorBefore((std.cm*)(iterators + 8), (std.cm*)iterators));
        Assert.False(Module1.IsPurchaseOrderLineAddIteratorBefore((std.ct*)iterators, (std.ct*)iterators));

        // Init clears both words of an iterator, and any comparison involving such an iterator
        // reaches the handler.
        Module1.InitEstimateLineAddIterator((std.ey*)iterators);
        Assert.Equal(0L, *(long*)iterators);
        Assert.Throws<InvalidOperationException>(() => Module1.IsEstimateLineAddIteratorBefore((std.cm*)iterators, (std.cm*)(iterators + 8)));
        Module1.InitSalesOrderLineAddIterator((std.fa*)(iterators + 8));
        Assert.Throws<InvalidOperationException>(() => Module1.IsSalesOrderLineAddIteratorBefore((std.cu*)iterators, (std.cu*)(iterators + 8)));
        *(int*)iterators = 0x1234;
        // The first iterator gets its container back and is then cleared again, while the second
        // is still empty from the sales-order init, so this comparison raises too.
        Module1.InitPurchaseOrderLineAddIterator((std.ez*)iterators);
        Assert.Throws<InvalidOperationException>(() => Module1.IsPurchaseOrderLineAddIteratorBefore((std.ct*)iterators, (std.ct*)(iterators + 8)));
    }

    [Fact]
    public void CopyBackwardMovesEntriesIntoAnOverlappingRange()
    {
        // Four 28-byte entries: the first all 1, the second all 2, the last two zero.
        byte* entries = Block(4 * 28U);
        for (int i = 0; i < 28; i++)
        {
            entries[i] = 1;
            entries[28 + i] = 2;
        }
        // Entries 0 and 1 are moved so that they end at +84, which writes entries 1 and 2 from the
        // back: entry 2 takes the 2s before entry 1 takes the 1s. Copying forward would fill entry
        // 1 with 1s first and then copy those into entry 2. The answer is the start of the written
        // range, entries + 28.
        byte* result = (byte*)Module1.CopyBackward((std.v*)entries, (std.v*)(entries + 56), (std.v*)(entries + 84));
        Assert.Equal((nint)(entries + 28), (nint)result);
        Assert.Equal(1, entries[0]);
        Assert.Equal(1, entries[28 + 27]);
        Assert.Equal(2, entries[56]);
        Assert.Equal(2, entries[56 + 27]);
    }

    [Fact]
    public void ConstructEntryBuildsACopyAndBuildsNothingAtANullPlace()
    {
        byte* entries = Block(56U);
        for (int i = 0; i < 28; i++)
        {
            entries[i] = (byte)i;
        }
        // The 28 bytes of entry 0 are copied into entry 1, and the check reads its last byte, 27.
        Module1.ConstructEntry(null, (std.v*)(entries + 28), (std.v*)entries);
        Assert.Equal(27, entries[28 + 27]);
        // With a null place, the call returns without building anything or throwing.
        Module1.ConstructEntry(null, null, (std.v*)entries);
    }
}
