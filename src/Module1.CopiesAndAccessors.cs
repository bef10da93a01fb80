/*
 * Copy-assigns raw native records that store 32-bit pointers at fixed byte offsets, and wraps
 * interface pointers held in single-word slots. AssignSalesOrder, AssignPurchaseOrder and
 * AssignEstimate copy a header and then each of the record's vectors. Every vector assignment
 * reads the same three words of its vector (first element at +12, one past the last at +16, end of
 * storage at +20) and uses them to choose between assigning in place, growing into spare storage,
 * or reallocating. The iterator builders check that first is not above last before forming a
 * two-word iterator, which IteratorsDiffer later compares. The accessors and tests at the end
 * raise a COM error through _com_issue_error when a held pointer is null or when a nonzero literal
 * is passed.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies ten 4-byte slots, at offsets 0 through 36, from s to p. Each slot holds a pointer to
    /// a shared block whose counter sits at offset 8. For each slot the old block is released, the
    /// new pointer is stored and the counter is raised, so p and s then share every block. A zero
    /// slot in s leaves zero in p and touches no counter. Returns p so calls can be chained.
    /// </summary>
    internal unsafe static QB_Address* AssignAddress(
        QB_Address* p,
        QB_Address* s)
    {
        // Skips the slot when p and s are the same record; releasing first and incrementing
        // afterward would otherwise act on a block the release may already have freed. Every later
        // slot comparison reduces to this same p != s test, so self-assignment changes nothing at
        // all.
        if (p != s)
        {
            // The slot is read as 32 bits and widened without sign, so a pointer with the high bit
            // set is still seen as non-zero and is never treated as a negative value.
            var current = (uint)*(int*)p;
            if (current != 0)
            {
                // The old reference is released and the slot cleared before the new value is
                // stored, so a failure in between leaves the slot null and not holding a released
                // pointer.
                ReleaseBstrData(current);
                *(int*)p = 0;
            }
            // Only the raw pointer is copied: p now refers to the same block as s rather than
            // holding a separate copy of its contents.
            var data = *(int*)s;
            *(int*)p = data;
            if (data != 0)
            {
                // The counter at offset 8 of the shared block is raised atomically, adding p's
                // reference to the one s already holds. A null pointer has no block, so the
                // increment is skipped for it.
                InterlockedIncrement((int*)(data + 8));
            }
        }
        // The remaining nine slots repeat the same release, store and increment steps at offsets
        // 4, 8 and so on up to 36. To add or remove a field, copy or delete a whole block and keep
        // its offset in step with the layout of QB_Address.
        var source4 = (_bstr_t*)((long)s + 4);
        var target4 = (_bstr_t*)((long)p + 4);
        if (target4 != source4)
        {
            var current = (uint)*(int*)target4;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target4 = 0;
            }
            var data = *(int*)source4;
            *(int*)target4 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source8 = (_bstr_t*)((long)s + 8);
        var target8 = (_bstr_t*)((long)p + 8);
        if (target8 != source8)
        {
            var current = (uint)*(int*)target8;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target8 = 0;
            }
            var data = *(int*)source8;
            *(int*)target8 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source12 = (_bstr_t*)((long)s + 12);
        var target12 = (_bstr_t*)((long)p + 12);
        if (target12 != source12)
        {
            var current = (uint)*(int*)target12;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target12 = 0;
            }
            var data = *(int*)source12;
            *(int*)target12 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source16 = (_bstr_t*)((long)s + 16);
        var target16 = (_bstr_t*)((long)p + 16);
        if (target16 != source16)
        {
            var current = (uint)*(int*)target16;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target16 = 0;
            }
            var data = *(int*)source16;
            *(int*)target16 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source20 = (_bstr_t*)((long)s + 20);
        var target20 = (_bstr_t*)((long)p + 20);
        if (target20 != source20)
        {
            var current = (uint)*(int*)target20;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target20 = 0;
            }
            var data = *(int*)source20;
            *(int*)target20 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source24 = (_bstr_t*)((long)s + 24);
        var target24 = (_bstr_t*)((long)p + 24);
        if (target24 != source24)
        {
            var current = (uint)*(int*)target24;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target24 = 0;
            }
            var data = *(int*)source24;
            *(int*)target24 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source28 = (_bstr_t*)((long)s + 28);
        var target28 = (_bstr_t*)((long)p + 28);
        if (target28 != source28)
        {
            var current = (uint)*(int*)target28;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target28 = 0;
            }
            var data = *(int*)source28;
            *(int*)target28 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source32 = (_bstr_t*)((long)s + 32);
        var target32 = (_bstr_t*)((long)p + 32);
        if (target32 != source32)
        {
            var current = (uint)*(int*)target32;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target32 = 0;
            }
            var data = *(int*)source32;
            *(int*)target32 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        var source36 = (_bstr_t*)((long)s + 36);
        var target36 = (_bstr_t*)((long)p + 36);
        if (target36 != source36)
        {
            var current = (uint)*(int*)target36;
            if (current != 0)
            {
                ReleaseBstrData(current);
                *(int*)target36 = 0;
            }
            var data = *(int*)source36;
            *(int*)target36 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        // The destination is returned whether or not any slot changed.
        return p;
    }

    /// <summary>
    /// Copies a whole sales order: its header, then the line-item vector at +424 and
    /// the linked-transaction vector at +448. These offsets depend on the layout of QB_SalesOrder
    /// and must change with it.
    /// </summary>
    internal unsafe static QB_SalesOrder* AssignSalesOrder(
        QB_SalesOrder* p,
        QB_SalesOrder* s)
    {
        AssignSalesOrderHeader((QB_SalesOrderHeader*)p, (QB_SalesOrderHeader*)s);
        AssignSalesOrderLineVector((std.dn*)((long)p + 424), (std.dn*)((long)s + 424));
        AssignTxnLinkVector((std.dk*)((long)p + 448), (std.dk*)((long)s + 448));
        return p;
    }

    /// <summary>
    /// Copies a purchase order: its header, then the line-item vector at +392 and the
    /// linked-transaction vector at +416.
    /// </summary>
    internal unsafe static QB_PurchaseOrder* AssignPurchaseOrder(
        QB_PurchaseOrder* p,
        QB_PurchaseOrder* s)
    {
        AssignPurchaseOrderHeader((QB_PurchaseOrderHeader*)p, (QB_PurchaseOrderHeader*)s);
        AssignPurchaseOrderLineVector((std.dm*)((long)p + 392), (std.dm*)((long)s + 392));
        AssignTxnLinkVector((std.dk*)((long)p + 416), (std.dk*)((long)s + 416));
        return p;
    }

    /// <summary>
    /// Copies an estimate: the header first, then the linked-transaction vector at +392 and the
    /// estimate line vector at +416. The two vectors come in the reverse order of the sales and
    /// purchase orders, where line items precede links, so these offsets must not be copied from
    /// those methods.
    /// </summary>
    internal unsafe static QB_Estimate* AssignEstimate(
        QB_Estimate* p,
        QB_Estimate* s)
    {
        AssignEstimateHeader((QB_EstimateHeader*)p, (QB_EstimateHeader*)s);
        AssignTxnLinkVector((std.dk*)((long)p + 392), (std.dk*)((long)s + 392));
        AssignEstimateLineVector((std.dl*)((long)p + 416), (std.dl*)((long)s + 416));
        return p;
    }

    /// <summary>
    /// Copy-assigns a vector of 0x90-byte (144-byte) linked-transaction elements from _Right into
    /// p. Both vectors keep a first pointer at +12, a one-past-last pointer at +16 and an
    /// end-of-storage pointer at +20. Element counts come from dividing a byte span by 0x90.
    /// </summary>
    internal unsafe static std.dk* AssignTxnLinkVector(
        std.dk* p,
        std.dk* _Right)
    {
        // Self-assignment is skipped entirely. Otherwise the shrink path would copy elements onto
        // themselves, and the reallocation path would free the very buffer it is about to copy
        // from.
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            // The count is the byte span divided by the element size: a source span of 432 bytes
            // gives 3 elements.
            var newCount = (rightLast - rightFirst) / 0x90;
            // An empty source only empties p, and skips all three copy paths below.
            if (newCount == 0)
            {
                ClearTxnLinkVector(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0x90;
                // Shrinking or keeping the same size: every new element lands on an existing
                // object, so no allocation is needed. The two counts are compared as unsigned
                // values.
                if ((uint)newCount <= (uint)oldCount)
                {
                    // The returned position is where the surplus starts, so the destroy loop
                    // runs from it up to the old end.
                    var newLast = CopyTxnLinkRange((QB_TxnLink*)rightFirst, (QB_TxnLink*)rightLast, (QB_TxnLink*)first);
                    // The old end is reread from p at this point. Worked case: with 5 old and 3
                    // new elements, three are copied over the first three, newLast is first + 432,
                    // and the elements at first + 432 and first + 576 are destroyed.
                    var oldLast = (QB_TxnLink*)(*(int*)((long)p + 16));
                    var item = newLast;
                    // When the sizes match, newLast equals the old end and the loop is skipped.
                    // Afterward the end word becomes first plus the new count times 0x90, which
                    // for 3 elements is first + 432.
                    if (newLast != oldLast)
                    {
                        do
                        {
                            DestroyTxnLink(item);
                            item = (QB_TxnLink*)((long)item + 0x90);
                        } while (item != oldLast);
                    }
                    *(int*)((long)p + 16) =
                    (*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0x90 * 0x90 + *(int*)((long)p + 12);
                }
                else
                {
                    // A null first pointer means there is no buffer. Capacity is then zero, so any
                    // non-empty source larger than p goes to the reallocation path.
                    int capacity;
                    if (first == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        // Capacity is counted from the end-of-storage word at +20. For example,
                        // with first at 1000 and +20 at 1576, it is 576 / 0x90 = 4 elements.
                        capacity = (*(int*)((long)p + 20) - first) / 0x90;
                    }
                    // The new elements fit in spare capacity. The first oldCount are assigned over
                    // live objects, and only the rest are built in the storage past the old
                    // end. For example, with 2 old, 3 new and capacity 4, two are assigned and one
                    // is constructed.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        var rightStart = *(int*)((long)_Right + 12);
                        // rightMiddle is the source element at index oldCount; with 2 old elements
                        // it is rightStart + 288. Elements before it are assigned over p's live
                        // objects, and elements from it up to the source end are constructed.
                        var rightMiddle = (QB_TxnLink*)(oldCount * 0x90 + rightStart);
                        // The assigned range ends exactly at p's old end, so construction starts
                        // from the word at +16. The return value of BuildTxnLinkCopies then
                        // becomes the new end.
                        CopyTxnLinkRange((QB_TxnLink*)rightStart, rightMiddle, (QB_TxnLink*)first);
                        *(int*)((long)p + 16) = (int)BuildTxnLinkCopies(p, rightMiddle, (QB_TxnLink*)(*(int*)((long)_Right + 16)), (QB_TxnLink*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        // Not enough capacity: every old element is destroyed and the old buffer
                        // freed before AllocateTxnLinkVector allocates room for count elements.
                        if (first != 0)
                        {
                            // end and item use the values read before any copy, which still
                            // describe the live range because nothing in p has been written on
                            // this path.
                            var end = (QB_TxnLink*)last;
                            var item = (QB_TxnLink*)first;
                            if (item != end)
                            {
                                do
                                {
                                    DestroyTxnLink(item);
                                    item = (QB_TxnLink*)((long)item + 0x90);
                                } while (item != end);
                            }
                            // The buffer is freed only when one existed; a first pointer of zero
                            // skips both the destroy loop and the delete.
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        // The count is recomputed from _Right and equals newCount; it is passed
                        // unsigned as the number of elements to reserve. Worked case: with 2 old
                        // elements, capacity 2 and 5 new elements, the two are destroyed, the
                        // buffer is freed, room for 5 is reserved and 5 copies are built from the
                        // new first pointer.
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0x90);
                        // When no storage is taken, the end pointer at +16 is not written here.
                        if (AllocateTxnLinkVector(p, count))
                        {
                            *(int*)((long)p + 16) = (int)BuildTxnLinkCopies(p, (QB_TxnLink*)(*(int*)((long)_Right + 12)), (QB_TxnLink*)(*(int*)((long)_Right + 16)), (QB_TxnLink*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        // p is returned in every case, including self-assignment and an empty source.
        return p;
    }

    /// <summary>
    /// Same three-way copy as AssignTxnLinkVector, for estimate line items of 0xe0 bytes.
    /// ClearEstimateLineVector empties, CopyEstimateLineRange assigns, DestroyEstimateLine destroys,
    /// BuildEstimateLineCopies constructs and AllocateEstimateLineVector allocates.
    /// </summary>
    internal unsafe static std.dl* AssignEstimateLineVector(
        std.dl* p,
        std.dl* _Right)
    {
        // Self-assignment is skipped for the same reason as in the transaction-link vector.
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            // Counts are byte spans divided by 0xe0 (224), so a source span of 672 bytes is 3 line
            // items.
            var newCount = (rightLast - rightFirst) / 0xe0;
            if (newCount == 0)
            {
                ClearEstimateLineVector(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xe0;
                // When the old count is at least the new count, items are assigned over the front
                // and the 224-byte surplus items are destroyed from the returned position. The end
                // is then set to first + newCount * 0xe0.
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = CopyEstimateLineRange((QB_EstimateLineitem*)rightFirst, (QB_EstimateLineitem*)rightLast, (QB_EstimateLineitem*)first);
                    var oldLast = (QB_EstimateLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            DestroyEstimateLine(item);
                            item = (QB_EstimateLineitem*)((long)item + 0xe0);
                        } while (item != oldLast);
                    }
                    *(int*)((long)p + 16) =
                    (*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xe0 * 0xe0 + *(int*)((long)p + 12);
                }
                else
                {
                    int capacity;
                    if (first == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((long)p + 20) - first) / 0xe0;
                    }
                    if ((uint)newCount <= (uint)capacity)
                    {
                        var rightStart = *(int*)((long)_Right + 12);
                        // The split point is the source item at index oldCount; with 3 old items
                        // it is rightStart + 672.
                        var rightMiddle = (QB_EstimateLineitem*)(oldCount * 0xe0 + rightStart);
                        CopyEstimateLineRange((QB_EstimateLineitem*)rightStart, rightMiddle, (QB_EstimateLineitem*)first);
                        *(int*)((long)p + 16) = (int)BuildEstimateLineCopies(p, rightMiddle, (QB_EstimateLineitem*)(*(int*)((long)_Right + 16)), (QB_EstimateLineitem*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        // On the reallocation path, every live item is destroyed in 0xe0 steps,
                        // and the buffer is freed only if there was one.
                        if (first != 0)
                        {
                            var end = (QB_EstimateLineitem*)last;
                            var item = (QB_EstimateLineitem*)first;
                            if (item != end)
                            {
                                do
                                {
                                    DestroyEstimateLine(item);
                                    item = (QB_EstimateLineitem*)((long)item + 0xe0);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xe0);
                        // The new end is written only when the allocation call returns true, and
                        // building starts from the new first word at +12.
                        if (AllocateEstimateLineVector(p, count))
                        {
                            *(int*)((long)p + 16) = (int)BuildEstimateLineCopies(p, (QB_EstimateLineitem*)(*(int*)((long)_Right + 12)), (QB_EstimateLineitem*)(*(int*)((long)_Right + 16)), (QB_EstimateLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Same three-way copy as AssignTxnLinkVector, for purchase order line items of 0xf0 bytes.
    /// ClearPurchaseOrderLineVector empties, CopyPurchaseOrderLineRange assigns,
    /// DestroyPurchaseOrderLine destroys, BuildPurchaseOrderLineCopies constructs and
    /// AllocatePurchaseOrderLineVector allocates.
    /// </summary>
    internal unsafe static std.dm* AssignPurchaseOrderLineVector(
        std.dm* p,
        std.dm* _Right)
    {
        // Self-assignment leaves p untouched, as in the other vector copies.
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            // Line items are 0xf0 (240) bytes, so 720 bytes of source is 3 items.
            var newCount = (rightLast - rightFirst) / 0xf0;
            if (newCount == 0)
            {
                ClearPurchaseOrderLineVector(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xf0;
                // For 4 old and 3 new items, three are assigned, the item at first + 720 is
                // destroyed, and the end becomes first + 720.
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = CopyPurchaseOrderLineRange((QB_PurchaseOrderLineitem*)rightFirst, (QB_PurchaseOrderLineitem*)rightLast, (QB_PurchaseOrderLineitem*)first);
                    var oldLast = (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            DestroyPurchaseOrderLine(item);
                            item = (QB_PurchaseOrderLineitem*)((long)item + 0xf0);
                        } while (item != oldLast);
                    }
                    *(int*)((long)p + 16) =
                    (*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xf0 * 0xf0 + *(int*)((long)p + 12);
                }
                else
                {
                    int capacity;
                    if (first == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((long)p + 20) - first) / 0xf0;
                    }
                    if ((uint)newCount <= (uint)capacity)
                    {
                        var rightStart = *(int*)((long)_Right + 12);
                        // With 2 old items, the split is at rightStart + 480.
                        var rightMiddle = (QB_PurchaseOrderLineitem*)(oldCount * 0xf0 + rightStart);
                        CopyPurchaseOrderLineRange((QB_PurchaseOrderLineitem*)rightStart, rightMiddle, (QB_PurchaseOrderLineitem*)first);
                        *(int*)((long)p + 16) = (int)BuildPurchaseOrderLineCopies(p, rightMiddle, (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        if (first != 0)
                        {
                            var end = (QB_PurchaseOrderLineitem*)last;
                            var item = (QB_PurchaseOrderLineitem*)first;
                            if (item != end)
                            {
                                do
                                {
                                    DestroyPurchaseOrderLine(item);
                                    item = (QB_PurchaseOrderLineitem*)((long)item + 0xf0);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xf0);
                        // Allocation is attempted only after every old item is destroyed and the
                        // old storage is freed.
                        if (AllocatePurchaseOrderLineVector(p, count))
                        {
                            *(int*)((long)p + 16) = (int)BuildPurchaseOrderLineCopies(p, (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 12)), (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Same three-way copy as AssignTxnLinkVector, for sales order line items of 0xd8 bytes.
    /// ClearSalesOrderLineVector empties, CopySalesOrderLineRange assigns, DestroySalesOrderLine
    /// destroys, BuildSalesOrderLineCopies constructs and AllocateSalesOrderLineVector allocates.
    /// </summary>
    internal unsafe static std.dn* AssignSalesOrderLineVector(
        std.dn* p,
        std.dn* _Right)
    {
        // Self-assignment leaves p untouched, as in the other vector copies.
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            // Line items are 0xd8 (216) bytes, so 648 bytes of source is 3 items.
            var newCount = (rightLast - rightFirst) / 0xd8;
            if (newCount == 0)
            {
                ClearSalesOrderLineVector(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xd8;
                // For 5 old and 2 new items, two are assigned, the three items from first + 432
                // are destroyed, and the end becomes first + 432.
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = CopySalesOrderLineRange((QB_SalesOrderLineitem*)rightFirst, (QB_SalesOrderLineitem*)rightLast, (QB_SalesOrderLineitem*)first);
                    var oldLast = (QB_SalesOrderLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            DestroySalesOrderLine(item);
                            item = (QB_SalesOrderLineitem*)((long)item + 0xd8);
                        } while (item != oldLast);
                    }
                    *(int*)((long)p + 16) =
                    (*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xd8 * 0xd8 + *(int*)((long)p + 12);
                }
                else
                {
                    int capacity;
                    if (first == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((long)p + 20) - first) / 0xd8;
                    }
                    if ((uint)newCount <= (uint)capacity)
                    {
                        var rightStart = *(int*)((long)_Right + 12);
                        // With 2 old items, the split is at rightStart + 432.
                        var rightMiddle = (QB_SalesOrderLineitem*)(oldCount * 0xd8 + rightStart);
                        CopySalesOrderLineRange((QB_SalesOrderLineitem*)rightStart, rightMiddle, (QB_SalesOrderLineitem*)first);
                        *(int*)((long)p + 16) = (int)BuildSalesOrderLineCopies(p, rightMiddle, (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_SalesOrderLineitem*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        if (first != 0)
                        {
                            var end = (QB_SalesOrderLineitem*)last;
                            var item = (QB_SalesOrderLineitem*)first;
                            if (item != end)
                            {
                                do
                                {
                                    DestroySalesOrderLine(item);
                                    item = (QB_SalesOrderLineitem*)((long)item + 0xd8);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xd8);
                        // Room is reserved for exactly the source count; the built range then ends
                        // at first + count * 0xd8.
                        if (AllocateSalesOrderLineVector(p, count))
                        {
                            *(int*)((long)p + 16) = (int)BuildSalesOrderLineCopies(p, (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 12)), (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_SalesOrderLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Builds a begin iterator for p into s: a word copied from offset 0 of p, followed by the
    /// first-element pointer from +12. s is returned so the caller can use it at once.
    /// </summary>
    internal unsafe static std.hp* GetBeginIterator(
        std.dp* p,
        std.hp* s)
    {
        var first = *(int*)((long)p + 12);
        *(int*)s = 0;
        // If first is above last, this calls _invalid_parameter_noinfo; the words are compared
        // unsigned. s's first word has already been set to zero when the check runs.
        if (!((uint)first <= (uint)(*(int*)((long)p + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((long)s + 4) = first;
        return s;
    }

    /// <summary>
    /// Builds the end iterator of p, with the begin iterator's range check but the one-past-last
    /// position.
    /// </summary>
    internal unsafe static std.hp* GetEndIterator(
        std.dp* p,
        std.hp* s)
    {
        // Reads the one-past-last pointer at +16, so the iterator stops just after the final
        // element. For an empty vector this equals the begin iterator's position.
        var last = *(int*)((long)p + 16);
        *(int*)s = 0;
        if (!((uint)(*(int*)((long)p + 12)) <= (uint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((long)s + 4) = last;
        return s;
    }

    /// <summary>
    /// Creates an instance through CreateInstance into the slot p, first clearing the slot to zero
    /// so the call starts from an empty pointer. Negative HRESULTs are raised through
    /// _com_issue_error, except for one fixed code, which returns p with whatever CreateInstance
    /// left in it. Non-negative results, including success codes other than zero, return normally.
    /// </summary>
    internal unsafe static pf* CreateSessionManager(
        pf* p,
        _GUID* clsid,
        IUnknown* pOuter,
        uint dwClsContext)
    {
        *(int*)p = 0;
        var hr = CreateInstance(p, clsid, pOuter, dwClsContext);
        if (hr < 0)
        {
            if (hr != -0x7fffbffe)
            {
                _com_issue_error(hr);
            }
        }
        return p;
    }

    /// <summary>
    /// Returns the interface pointer held in p, read as 32 bits and widened without sign. A null
    /// pointer raises a COM error with a fixed code instead of returning. No reference count is
    /// changed here.
    /// </summary>
    internal unsafe static IQBSessionManager* DerefQBSessionManager(
        pf* p)
    {
        var pointer = (IQBSessionManager*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// The same null-raising accessor, for the message set request. The single-argument
    /// accessors below that return an interface pointer follow the same rule.
    /// </summary>
    internal unsafe static IMsgSetRequest* DerefMsgSetRequest(
        jk* p)
    {
        var pointer = (IMsgSetRequest*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Begin iterator for std.kc, built and checked like the one above.
    /// </summary>
    internal unsafe static std.im* GetBeginIterator(
        std.kc* p,
        std.im* s)
    {
        var first = *(int*)((long)p + 12);
        *(int*)s = 0;
        if (!((uint)first <= (uint)(*(int*)((long)p + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((long)s + 4) = first;
        return s;
    }

    /// <summary>
    /// End iterator for std.kc, built and checked like the one above.
    /// </summary>
    internal unsafe static std.im* GetEndIterator(
        std.kc* p,
        std.im* s)
    {
        var last = *(int*)((long)p + 16);
        *(int*)s = 0;
        if (!((uint)(*(int*)((long)p + 12)) <= (uint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((long)s + 4) = last;
        return s;
    }

    /// <summary>
    /// Compares two iterators for inequality. Both must carry the same non-zero owner word at
    /// offset 0; a zero owner in p, or a mismatch, calls _invalid_parameter_noinfo. The result
    /// compares only the position words at offset 4, so two iterators at the same element of the
    /// same vector are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(
        std.jh* p,
        std.jh* _Right)
    {
        var container = (uint)*(int*)p;
        int hasContainer;
        if (container == 0)
        {
            hasContainer = 0;
        }
        else
        {
            hasContainer = 1;
        }
        // hasContainer is 1 only for a non-zero owner, so this test fires when p has no owner or
        // when its owner differs from _Right's.
        if ((((byte)hasContainer == 0) || ((int)container != *(int*)_Right)))
        {
            _invalid_parameter_noinfo();
        }
        // The positions are compared as raw 32-bit words, with no division by element size.
        return *(int*)((long)p + 4) != *(int*)((long)_Right + 4);
    }

    /// <summary>
    /// Raises the same COM error as the other accessors when the slot is empty, and otherwise
    /// returns the stored pointer as is.
    /// </summary>
    internal unsafe static IAttributesRqSet* DerefAttributesRqSet(
        mp* p)
    {
        var pointer = (IAttributesRqSet*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Initializes the slot p to a null pointer. The int argument stands for a null literal, so
    /// only zero is accepted; any other value raises a COM error with the fixed code, after the
    /// slot has already been cleared.
    /// </summary>
    internal unsafe static gt* InitMsgSetResponse(
        gt* p,
        int @null)
    {
        *(int*)p = 0;
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return p;
    }

    /// <summary>
    /// Accessor for the message set response, raising a COM error on null like the others.
    /// </summary>
    internal unsafe static IMsgSetResponse* DerefMsgSetResponse(
        gt* p)
    {
        var pointer = (IMsgSetResponse*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Returns true when p holds a non-null pointer. It reads the slot directly and never raises,
    /// unlike the accessors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MsgSetResponseToBool(
        gt* p)
    {
        return *(int*)p != 0;
    }

    /// <summary>
    /// Checks the literal first, so a nonzero value raises before the slot is read. With a zero
    /// literal, a slot holding any non-zero address gives true and an empty slot gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MsgSetResponseNotNull(
        gt* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// An empty slot raises instead of returning null, so callers never receive a null IHostRet
    /// pointer from here.
    /// </summary>
    internal unsafe static IHostRet* DerefHostRet(
        pj* p)
    {
        var pointer = (IHostRet*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Returns the held response-list pointer, raising on null like the other accessors.
    /// </summary>
    internal unsafe static IResponseList* DerefResponseList(
        np* p)
    {
        var pointer = (IResponseList*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Same rule as MsgSetResponseNotNull, for the response list. The two-argument tests below check the
    /// literal the same way before testing the held pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ResponseListNotNull(
        np* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Returns the held response pointer, raising on null; no reference is added.
    /// </summary>
    internal unsafe static IResponse* DerefResponse(
        no* p)
    {
        var pointer = (IResponse*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Same null-raising read of a single 32-bit slot, for the string value wrapper.
    /// </summary>
    internal unsafe static IQBStringType* DerefQBStringType(
        jl* p)
    {
        var pointer = (IQBStringType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBStringTypeNotNull(
        jl* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Same null-raising read, for the GUID value wrapper.
    /// </summary>
    internal unsafe static IQBGUIDType* DerefQBGUIDType(
        jw* p)
    {
        var pointer = (IQBGUIDType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBGUIDTypeNotNull(
        jw* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Null raises the fixed COM error; otherwise the stored pointer is returned unchanged.
    /// </summary>
    internal unsafe static IQBENDataExtTypeType* DerefQBENDataExtTypeType(
        jv* p)
    {
        var pointer = (IQBENDataExtTypeType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBIDType* DerefQBIDType(
        jt* p)
    {
        var pointer = (IQBIDType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBIDTypeNotNull(
        jt* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Same null-raising read, for the address interface.
    /// </summary>
    internal unsafe static IAddress* DerefAddress(
        jq* p)
    {
        var pointer = (IAddress*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBIntType* DerefQBIntType(
        jp* p)
    {
        var pointer = (IQBIntType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBIntTypeNotNull(
        jp* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on an empty slot. No matching two-argument test follows for this type.
    /// </summary>
    internal unsafe static IQBDateTimeType* DerefQBDateTimeType(
        js* p)
    {
        var pointer = (IQBDateTimeType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBDateType* DerefQBDateType(
        jo* p)
    {
        var pointer = (IQBDateType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBBoolType* DerefQBBoolType(
        jm* p)
    {
        var pointer = (IQBBoolType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBBoolTypeNotNull(
        jm* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on null and returns the stored base-reference pointer unchanged.
    /// </summary>
    internal unsafe static IQBBaseRef* DerefQBBaseRef(
        jn* p)
    {
        var pointer = (IQBBaseRef*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBBaseRefNotNull(
        jn* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on null. BSTRListToBool below tests the same slot without raising.
    /// </summary>
    internal unsafe static IBSTRList* DerefBSTRList(
        kj* p)
    {
        var pointer = (IBSTRList*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Like MsgSetResponseToBool, this truth test takes no literal and so never raises.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BSTRListToBool(
        kj* p)
    {
        return *(int*)p != 0;
    }

    /// <summary>
    /// Same null-raising read of the slot, for the price-level rate choice.
    /// </summary>
    internal unsafe static IORRatePriceLevel* DerefORRatePriceLevel(
        jr* p)
    {
        var pointer = (IORRatePriceLevel*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBPriceType* DerefQBPriceType(
        km* p)
    {
        var pointer = (IQBPriceType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBPriceTypeNotNull(
        km* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    internal unsafe static IQBPercentType* DerefQBPercentType(
        lc* p)
    {
        var pointer = (IQBPercentType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBPercentTypeNotNull(
        lc* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on null; QBAmountTypeNotNull below tests the same slot after checking its literal.
    /// </summary>
    internal unsafe static IQBAmountType* DerefQBAmountType(
        kk* p)
    {
        var pointer = (IQBAmountType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBAmountTypeNotNull(
        kk* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    internal unsafe static IORRate* DerefORRate(
        jx* p)
    {
        var pointer = (IORRate*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Returns the held line-detail list pointer, raising on null.
    /// </summary>
    internal unsafe static ITxnLineDetailList* DerefTxnLineDetailList(
        ns* p)
    {
        var pointer = (ITxnLineDetailList*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static ITxnLineDetail* DerefTxnLineDetail(
        ko* p)
    {
        var pointer = (ITxnLineDetail*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Same null-raising read, for a linked transaction.
    /// </summary>
    internal unsafe static ILinkedTxn* DerefLinkedTxn(
        nt* p)
    {
        var pointer = (ILinkedTxn*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Raises on null and returns the preferences pointer as stored.
    /// </summary>
    internal unsafe static IPreferencesRet* DerefPreferencesRet(
        pk* p)
    {
        var pointer = (IPreferencesRet*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IAccountingPreferences* DerefAccountingPreferences(
        os* p)
    {
        var pointer = (IAccountingPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// Same null-raising read, for finance-charge preferences.
    /// </summary>
    internal unsafe static IFinanceChargePreferences* DerefFinanceChargePreferences(
        ot* p)
    {
        var pointer = (IFinanceChargePreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool FinanceChargePreferencesNotNull(
        ot* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on null; the test below checks the literal before reading the slot.
    /// </summary>
    internal unsafe static IQBENCalculateChargesFromType* DerefQBENCalculateChargesFromType(
        nz* p)
    {
        var pointer = (IQBENCalculateChargesFromType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool QBENCalculateChargesFromTypeNotNull(
        nz* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    internal unsafe static IJobsAndEstimatesPreferences* DerefJobsAndEstimatesPreferences(
        ou* p)
    {
        var pointer = (IJobsAndEstimatesPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool JobsAndEstimatesPreferencesNotNull(
        ou* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Same null-raising read, for multi-currency preferences.
    /// </summary>
    internal unsafe static IMultiCurrencyPreferences* DerefMultiCurrencyPreferences(
        ov* p)
    {
        var pointer = (IMultiCurrencyPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MultiCurrencyPreferencesNotNull(
        ov* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }

    /// <summary>
    /// Raises on null and returns the pointer unchanged.
    /// </summary>
    internal unsafe static IPurchasesAndVendorsPreferences* DerefPurchasesAndVendorsPreferences(
        ow* p)
    {
        var pointer = (IPurchasesAndVendorsPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// A nonzero literal raises; with zero, the result is true exactly when the slot holds a
    /// non-zero pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PurchasesAndVendorsPreferencesNotNull(
        ow* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return *(int*)p != 0;
    }
}
