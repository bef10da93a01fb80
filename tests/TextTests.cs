/*
 * Checks the text fields that Module1 keeps as one word pointing to a shared data block. That
 * block holds wide text at +0, a narrow buffer at +4 and a holder count at +8. Assigning a field
 * from another record shares the data block and raises its count rather than copying the text, and
 * each release lowers the count. The data block and its BSTR, two blocks, are freed only when the
 * count reaches zero. LiveBlocks is read around each step to show this.
 */
using Xunit;
using static Native;

public unsafe class TextTests
{
    [Fact]
    public void AssignBstrSetsTextThatBstrEqualsCompares()
    {
        // The 12 bytes hold three text fields at +0, +4 and +8.
        byte* texts = Block(12U);
        SetText(texts, 0, "Invoice");
        SetText(texts, 4, "Invoice");
        SetText(texts, 8, "Estimate");
        Assert.Equal("Invoice", Text(texts, 0));
        Assert.True(Module1.BstrEquals((_bstr_t*)texts, (_bstr_t*)(texts + 4)));
        Assert.False(Module1.BstrEquals((_bstr_t*)texts, (_bstr_t*)(texts + 8)));
    }

    [Fact]
    public void AssignBstrReplacesOldTextAndKeepsTextGivenItsOwnNarrowBuffer()
    {
        byte* text = Block(4U);
        SetText(text, 0, "first");
        int live = Module1.LiveBlocks;
        SetText(text, 0, "second");
        // Replacing the text frees the old data block and BSTR and takes two new ones, so the live
        // count comes out unchanged.
        Assert.Equal(live, Module1.LiveBlocks);
        Assert.Equal("second", Text(text, 0));

        // ConvertBSTRToString makes a narrow copy of the current text and stores it in the data
        // block's narrow slot at +4. That same buffer is then handed back to AssignBstr.
        int data = *(int*)text;
        *(int*)(data + 4) = (int)Module1.ConvertBSTRToString(*(int*)data);
        Module1.AssignBstr((_bstr_t*)text, (sbyte*)*(int*)(data + 4));
        // The field keeps the same data block, still with a single holder, when it is given its
        // own narrow buffer.
        Assert.Equal(data, *(int*)text);
        Assert.Equal(1, Holders(text, 0));
    }

    [Fact]
    public void CompareBstrDataOrdersByCodeUnitThenLengthAndCountsNullAsEmpty()
    {
        byte* texts = Block(16U);
        SetText(texts, 0, "b");
        SetText(texts, 4, "a");
        SetText(texts, 8, "ab");
        SetText(texts, 12, "abc");
        _bstr_t.Data_t* Data(int offset) => (_bstr_t.Data_t*)*(int*)(texts + offset);
        // Ordering goes by UTF-16 code unit first, so "b" against "a" answers 1.
        Assert.Equal(1, Module1.CompareBstrData(Data(0), Data(4)));
        // When one text is a prefix of the other, the shorter orders first: "ab" against "abc"
        // answers -1, and the reverse answers 1.
        Assert.Equal(-1, Module1.CompareBstrData(Data(8), Data(12)));
        Assert.Equal(1, Module1.CompareBstrData(Data(12), Data(8)));

        byte* empty = Block(8U);
        SetText(empty, 0, "");
        // Block clears its memory, so this 12-byte data block has no wide text, and it compares
        // equal to the empty text.
        _bstr_t.Data_t* nullText = (_bstr_t.Data_t*)Block(12U);
        Assert.Equal(0, Module1.CompareBstrData(nullText, (_bstr_t.Data_t*)*(int*)empty));
        // The field at empty + 4 was never set, so it holds a zero word. It equals the empty text
        // in both orders but not the nonempty "b".
        Assert.True(Module1.BstrEquals((_bstr_t*)empty, (_bstr_t*)(empty + 4)));
        Assert.True(Module1.BstrEquals((_bstr_t*)(empty + 4), (_bstr_t*)empty));
        Assert.False(Module1.BstrEquals((_bstr_t*)(empty + 4), (_bstr_t*)texts));
    }

    [Fact]
    public void SharedTextIsFreedOnlyWhenItsLastHolderReleasesIt()
    {
        byte* detail = Block(24U);
        byte* interval = Block(24U);
        byte* assetSale = Block(24U);
        int live = Module1.LiveBlocks;
        SetText(detail, 8, "30 days");
        // Both targets end up sharing the detail's data block, so together with the detail the
        // holder count reaches 3.
        Module1.AssignLinkTxnLine((LinkTxnLineDetail*)interval, (LinkTxnLineDetail*)detail);
        Module1.AssignLinkTxnLine((LinkTxnLineDetail*)assetSale, (LinkTxnLineDetail*)detail);
        Assert.Equal(3, Holders(detail, 8));

        // These two helpers release the text field at the address they are given, here each
        // record's +8.
        Module1.FreeTimeInterval((QB_TimeInterval*)(interval + 8));
        Module1.FreeFixedAssetSalesInfo((QB_FixedAssetSalesInfo*)(assetSale + 8));
        // Two holders are gone but one remains, so the two blocks SetText took, the data block and
        // its BSTR, are still live.
        Assert.Equal(live + 2, Module1.LiveBlocks);
        Assert.Equal(0, *(int*)(interval + 8));
        // The released field was zeroed, so releasing it a second time finds nothing to free.
        Module1.FreeTimeInterval((QB_TimeInterval*)(interval + 8));
        Module1.FreeLinkTxnLineText((LinkTxnLineDetail*)detail);
        // The last holder's release frees both blocks, bringing the count back to what it was
        // before SetText.
        Assert.Equal(live, Module1.LiveBlocks);
        Assert.Equal(0, *(int*)(detail + 8));

        SetText(detail, 8, "line");
        // DestroyLinkTxnLine is given null as its first argument and still frees the detail's
        // text.
        Module1.DestroyLinkTxnLine(null, (LinkTxnLineDetail*)detail);
        Assert.Equal(live, Module1.LiveBlocks);
    }

    [Fact]
    public void AssignAddressSharesAllTenAddressFieldsAndReleasesTheOldText()
    {
        byte* source = Block(40U);
        byte* target = Block(40U);
        for (int offset = 0; offset < 40; offset += 4)
        {
            SetText(source, offset, "source " + offset);
            SetText(target, offset, "old " + offset);
        }
        int live = Module1.LiveBlocks;
        Module1.AssignAddress((QB_Address*)target, (QB_Address*)source);
        // Each of the ten old fields held its own data block and BSTR, so twenty blocks are freed.
        // The shared source text adds none.
        Assert.Equal(live - 20, Module1.LiveBlocks);
        for (int offset = 0; offset < 40; offset += 4)
        {
            Assert.Equal(*(int*)(source + offset), *(int*)(target + offset));
            Assert.Equal(2, Holders(source, offset));
        }

        // Assigning a record to itself keeps each text and leaves its holder count at 2, so no
        // field is released before it is shared again.
        Module1.AssignAddress((QB_Address*)target, (QB_Address*)target);
        Assert.Equal("source 36", Text(target, 36));
        Assert.Equal(2, Holders(target, 36));
    }

    [Fact]
    public void AssignEstimateAndSalesOrderLineCarryEachFieldAtItsOwnOffset()
    {
        byte* source = Block(224U);
        SetText(source, 0, "Item");
        SetText(source, 128, "estimate list reference");
        SetText(source, 172, "sales-order text");
        *(double*)(source + 136) = 13.5;
        *(double*)(source + 152) = 15.5;
        *(double*)(source + 216) = 21.5;

        byte* estimate = Block(224U);
        // An estimate line shares the texts at +0 and +128 but not the one at +172, which keeps a
        // single holder. It copies the doubles at +152 and +216.
        Module1.AssignEstimateLine((QB_EstimateLineitem*)estimate, (QB_EstimateLineitem*)source);
        Assert.Equal("Item", Text(estimate, 0));
        Assert.Equal(2, Holders(source, 128));
        Assert.Equal(1, Holders(source, 172));
        Assert.Equal(15.5, *(double*)(estimate + 152));
        Assert.Equal(21.5, *(double*)(estimate + 216));

        byte* salesOrder = Block(224U);
        // A sales-order line shares +0 and +172 but not +128. It copies the double at +136 and
        // leaves +216 at the zero that Block gave it.
        Module1.AssignSalesOrderLine((QB_SalesOrderLineitem*)salesOrder, (QB_SalesOrderLineitem*)source);
        Assert.Equal(3, Holders(source, 0));
        Assert.Equal(2, Holders(source, 128));
        Assert.Equal("sales-order text", Text(salesOrder, 172));
        Assert.Equal(2, Holders(source, 172));
        Assert.Equal(13.5, *(double*)(salesOrder + 136));
        Assert.Equal(0.0, *(double*)(salesOrder + 216));
    }

    [Fact]
    public void AssignLinkTxnLineCopiesItsWordsTextAndAmount()
    {
        byte* source = Block(24U);
        byte* target = Block(24U);
        *(int*)source = 7;
        *(int*)(source + 4) = 9;
        SetText(source, 8, "detail");
        *(double*)(source + 16) = 2.25;
        // The words at +0 and +4 and the amount at +16 are copied as plain values, and the text at
        // +8 is shared.
        Module1.AssignLinkTxnLine((LinkTxnLineDetail*)target, (LinkTxnLineDetail*)source);
        Assert.Equal(7, *(int*)target);
        Assert.Equal(9, *(int*)(target + 4));
        Assert.Equal("detail", Text(target, 8));
        Assert.Equal(2.25, *(double*)(target + 16));
    }
}
