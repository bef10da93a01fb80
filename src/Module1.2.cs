using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Field-by-field copy assignment of QB_Address. It covers ten _bstr_t slots at 4-byte steps,
    /// from +0 through +36. Each slot points at shared string data with its reference count at +8,
    /// so the copy shares that data and does not duplicate it.
    /// </summary>
    internal unsafe static QB_Address* bde(
        QB_Address* p,
        QB_Address* s)
    {
        // A slot assigned to itself is skipped, because releasing first would drop the reference
        // before it is taken again.
        if (p != s)
        {
            var current = (uint)*(int*)p;
            if (current != 0)
            {
                // The old reference is handed to arf and the slot cleared before the new value is
                // stored, so a failure in between leaves the slot null and not holding a released
                // pointer.
                arf(current);
                *(int*)p = 0;
            }
            var data = *(int*)s;
            *(int*)p = data;
            // A null source slot leaves the target null with nothing to count.
            if (data != 0)
            {
                // The count is raised atomically because the same string data may be shared by
                // copies used elsewhere.
                InterlockedIncrement((int*)(data + 8));
            }
        }
        // The remaining nine slots repeat the same release, copy and count step at their own
        // offsets.
        var source4 = (_bstr_t*)((long)s + 4);
        var target4 = (_bstr_t*)((long)p + 4);
        if (target4 != source4)
        {
            var current = (uint)*(int*)target4;
            if (current != 0)
            {
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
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
                arf(current);
                *(int*)target36 = 0;
            }
            var data = *(int*)source36;
            *(int*)target36 = data;
            if (data != 0)
            {
                InterlockedIncrement((int*)(data + 8));
            }
        }
        return p;
    }

    /// <summary>
    /// Copies a whole sales order: the header through bdg, then the line-item vector at +424 and
    /// the linked-transaction vector at +448. These offsets depend on the layout of QB_SalesOrder
    /// and must change with it.
    /// </summary>
    internal unsafe static QB_SalesOrder* bdf(
        QB_SalesOrder* p,
        QB_SalesOrder* s)
    {
        bdg((QB_SalesOrderHeader*)p, (QB_SalesOrderHeader*)s);
        cdv((std.dn*)((long)p + 424), (std.dn*)((long)s + 424));
        cdp((std.dk*)((long)p + 448), (std.dk*)((long)s + 448));
        return p;
    }

    /// <summary>
    /// Copies a purchase order: the header through bdi, then the line-item vector at +392 and the
    /// linked-transaction vector at +416.
    /// </summary>
    internal unsafe static QB_PurchaseOrder* bdh(
        QB_PurchaseOrder* p,
        QB_PurchaseOrder* s)
    {
        bdi((QB_PurchaseOrderHeader*)p, (QB_PurchaseOrderHeader*)s);
        cdt((std.dm*)((long)p + 392), (std.dm*)((long)s + 392));
        cdp((std.dk*)((long)p + 416), (std.dk*)((long)s + 416));
        return p;
    }

    /// <summary>
    /// Copies an estimate. Unlike the two order types, the linked-transaction vector comes first at
    /// +392 and the line items follow at +416.
    /// </summary>
    internal unsafe static QB_Estimate* bdl(
        QB_Estimate* p,
        QB_Estimate* s)
    {
        bdm((QB_EstimateHeader*)p, (QB_EstimateHeader*)s);
        cdp((std.dk*)((long)p + 392), (std.dk*)((long)s + 392));
        cdr((std.dl*)((long)p + 416), (std.dl*)((long)s + 416));
        return p;
    }

    /// <summary>
    /// Copy-assigns the TxnLink vector at _Right into p, reusing p's buffer when it is large
    /// enough. As read here, the first element is at +12, one past the last at +16, and the end of
    /// storage at +20. Each element is 0x90 bytes.
    /// </summary>
    internal unsafe static std.dk* cdp(
        std.dk* p,
        std.dk* _Right)
    {
        // A vector assigned to itself is left alone. Without this check, the reallocation branch
        // would free the buffer it is about to copy from.
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            // Counts come from byte spans. For example, a span of 432 bytes is 3 links.
            var newCount = (rightLast - rightFirst) / 0x90;
            // An empty source empties p through auu and skips all three copy paths below.
            if (newCount == 0)
            {
                auu(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0x90;
                // p already holds enough live elements: assign over the first newCount, then
                // destroy the surplus tail. For example, 5 old and 3 new assigns elements 0 to 2
                // and destroys elements 3 and 4.
                if ((uint)newCount <= (uint)oldCount)
                {
                    // The position ayg returns is where the surplus starts, so the destroy loop
                    // runs from it up to the old end.
                    var newLast = ayg((QB_TxnLink*)rightFirst, (QB_TxnLink*)rightLast, (QB_TxnLink*)first);
                    var oldLast = (QB_TxnLink*)(*(int*)((long)p + 16));
                    var item = newLast;
                    // After the loop the end pointer is set to first plus newCount elements, which
                    // drops the destroyed tail from the vector.
                    if (newLast != oldLast)
                    {
                        do
                        {
                            azc(item);
                            item = (QB_TxnLink*)((long)item + 0x90);
                        } while (item != oldLast);
                    }
                    *(int*)((long)p + 16) =
                    (*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0x90 * 0x90 + *(int*)((long)p + 12);
                }
                else
                {
                    int capacity;
                    // A vector with no buffer counts as having no capacity, which sends it to the
                    // reallocation path.
                    if (first == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((long)p + 20) - first) / 0x90;
                    }
                    // The new elements fit in spare capacity. The first oldCount are assigned over
                    // live objects, and only the rest are built by dag in the storage past the old
                    // end. For example, with 2 old, 3 new and capacity 4, two are assigned and one
                    // is constructed.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        var rightStart = *(int*)((long)_Right + 12);
                        // rightMiddle is the first source element that has no live counterpart in
                        // p.
                        var rightMiddle = (QB_TxnLink*)(oldCount * 0x90 + rightStart);
                        ayg((QB_TxnLink*)rightStart, rightMiddle, (QB_TxnLink*)first);
                        *(int*)((long)p + 16) = (int)dag(p, rightMiddle, (QB_TxnLink*)(*(int*)((long)_Right + 16)), (QB_TxnLink*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        // Not enough capacity: every old element is destroyed and the old buffer
                        // freed before awb allocates room for count elements.
                        if (first != 0)
                        {
                            var end = (QB_TxnLink*)last;
                            var item = (QB_TxnLink*)first;
                            if (item != end)
                            {
                                do
                                {
                                    azc(item);
                                    item = (QB_TxnLink*)((long)item + 0x90);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0x90);
                        // When awb returns false, the end pointer at +16 is not written here.
                        if (awb(p, count))
                        {
                            *(int*)((long)p + 16) = (int)dag(p, (QB_TxnLink*)(*(int*)((long)_Right + 12)), (QB_TxnLink*)(*(int*)((long)_Right + 16)), (QB_TxnLink*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Same three-way copy as cdp, for estimate line items of 0xe0 bytes. aux empties, ayh assigns,
    /// aui destroys, dah constructs and awg allocates.
    /// </summary>
    internal unsafe static std.dl* cdr(
        std.dl* p,
        std.dl* _Right)
    {
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            var newCount = (rightLast - rightFirst) / 0xe0;
            if (newCount == 0)
            {
                aux(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xe0;
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = ayh((QB_EstimateLineitem*)rightFirst, (QB_EstimateLineitem*)rightLast, (QB_EstimateLineitem*)first);
                    var oldLast = (QB_EstimateLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            aui(item);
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
                        var rightMiddle = (QB_EstimateLineitem*)(oldCount * 0xe0 + rightStart);
                        ayh((QB_EstimateLineitem*)rightStart, rightMiddle, (QB_EstimateLineitem*)first);
                        *(int*)((long)p + 16) = (int)dah(p, rightMiddle, (QB_EstimateLineitem*)(*(int*)((long)_Right + 16)), (QB_EstimateLineitem*)(*(int*)((long)p + 16)));
                    }
                    else
                    {
                        if (first != 0)
                        {
                            var end = (QB_EstimateLineitem*)last;
                            var item = (QB_EstimateLineitem*)first;
                            if (item != end)
                            {
                                do
                                {
                                    aui(item);
                                    item = (QB_EstimateLineitem*)((long)item + 0xe0);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xe0);
                        if (awg(p, count))
                        {
                            *(int*)((long)p + 16) = (int)dah(p, (QB_EstimateLineitem*)(*(int*)((long)_Right + 12)), (QB_EstimateLineitem*)(*(int*)((long)_Right + 16)), (QB_EstimateLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Same three-way copy as cdp, for purchase order line items of 0xf0 bytes. ava empties, ayi
    /// assigns, auj destroys, dai constructs and awl allocates.
    /// </summary>
    internal unsafe static std.dm* cdt(
        std.dm* p,
        std.dm* _Right)
    {
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            var newCount = (rightLast - rightFirst) / 0xf0;
            if (newCount == 0)
            {
                ava(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xf0;
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = ayi((QB_PurchaseOrderLineitem*)rightFirst, (QB_PurchaseOrderLineitem*)rightLast, (QB_PurchaseOrderLineitem*)first);
                    var oldLast = (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            auj(item);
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
                        var rightMiddle = (QB_PurchaseOrderLineitem*)(oldCount * 0xf0 + rightStart);
                        ayi((QB_PurchaseOrderLineitem*)rightStart, rightMiddle, (QB_PurchaseOrderLineitem*)first);
                        *(int*)((long)p + 16) = (int)dai(p, rightMiddle, (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 16)));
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
                                    auj(item);
                                    item = (QB_PurchaseOrderLineitem*)((long)item + 0xf0);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xf0);
                        if (awl(p, count))
                        {
                            *(int*)((long)p + 16) = (int)dai(p, (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 12)), (QB_PurchaseOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_PurchaseOrderLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Same three-way copy as cdp, for sales order line items of 0xd8 bytes. avd empties, ayj
    /// assigns, auk destroys, daj constructs and awq allocates.
    /// </summary>
    internal unsafe static std.dn* cdv(
        std.dn* p,
        std.dn* _Right)
    {
        if (p != _Right)
        {
            var rightLast = *(int*)((long)_Right + 16);
            var rightFirst = *(int*)((long)_Right + 12);
            var newCount = (rightLast - rightFirst) / 0xd8;
            if (newCount == 0)
            {
                avd(p);
            }
            else
            {
                var last = *(int*)((long)p + 16);
                var first = *(int*)((long)p + 12);
                var oldCount = (last - first) / 0xd8;
                if ((uint)newCount <= (uint)oldCount)
                {
                    var newLast = ayj((QB_SalesOrderLineitem*)rightFirst, (QB_SalesOrderLineitem*)rightLast, (QB_SalesOrderLineitem*)first);
                    var oldLast = (QB_SalesOrderLineitem*)(*(int*)((long)p + 16));
                    var item = newLast;
                    if (newLast != oldLast)
                    {
                        do
                        {
                            auk(item);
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
                        var rightMiddle = (QB_SalesOrderLineitem*)(oldCount * 0xd8 + rightStart);
                        ayj((QB_SalesOrderLineitem*)rightStart, rightMiddle, (QB_SalesOrderLineitem*)first);
                        *(int*)((long)p + 16) = (int)daj(p, rightMiddle, (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_SalesOrderLineitem*)(*(int*)((long)p + 16)));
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
                                    auk(item);
                                    item = (QB_SalesOrderLineitem*)((long)item + 0xd8);
                                } while (item != end);
                            }
                            delete((void*)(*(int*)((long)p + 12)));
                        }
                        var count = (uint)((*(int*)((long)_Right + 16) - *(int*)((long)_Right + 12)) / 0xd8);
                        if (awq(p, count))
                        {
                            *(int*)((long)p + 16) = (int)daj(p, (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 12)), (QB_SalesOrderLineitem*)(*(int*)((long)_Right + 16)), (QB_SalesOrderLineitem*)(*(int*)((long)p + 12)));
                        }
                    }
                }
            }
        }
        return p;
    }

    /// <summary>
    /// Builds the begin iterator of p: the container proxy from +0 and the first-element position.
    /// s is cleared first so it holds a defined value if the range check reports an error.
    /// </summary>
    internal unsafe static std.hp* cdz(
        std.dp* p,
        std.hp* s)
    {
        var first = *(int*)((long)p + 12);
        *(int*)s = 0;
        // The first position must not lie past the last one. Otherwise the CRT invalid-parameter
        // handler is called.
        if (!((uint)first <= (uint)(*(int*)((long)p + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)s = *(int*)p;
        *(int*)((long)s + 4) = first;
        return s;
    }

    /// <summary>
    /// Builds the end iterator of p, with the same range check as cdz but the one-past-last
    /// position.
    /// </summary>
    internal unsafe static std.hp* cea(
        std.dp* p,
        std.hp* s)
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
    /// Creates the COM object for clsid into the smart pointer p. p is zeroed first so it is null
    /// whenever creation does not succeed.
    /// </summary>
    internal unsafe static pf* ced(
        pf* p,
        _GUID* clsid,
        IUnknown* pOuter,
        uint dwClsContext)
    {
        *(int*)p = 0;
        var hr = cvj(p, clsid, pOuter, dwClsContext);
        if (hr < 0)
        {
            // One specific failure HRESULT is let through and leaves p null. Every other negative
            // HRESULT raises through _com_issue_error, so callers must treat a null p as a
            // possible result.
            if (hr != -0x7fffbffe)
            {
                _com_issue_error(hr);
            }
        }
        return p;
    }

    /// <summary>
    /// Accessor for the session manager that raises a COM error instead of returning null, so a
    /// failed creation surfaces on first use rather than as a null dereference.
    /// </summary>
    internal unsafe static IQBSessionManager* ceg(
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
    /// Same null-raising accessor as ceg, for the message set request. The single-argument
    /// accessors below that return an interface pointer follow the same rule.
    /// </summary>
    internal unsafe static IMsgSetRequest* cej(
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
    /// Begin iterator for std.kc, built and checked like cdz.
    /// </summary>
    internal unsafe static std.im* ces(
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
    /// End iterator for std.kc, built and checked like cea.
    /// </summary>
    internal unsafe static std.im* cet(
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
    /// Iterator inequality. Both iterators must be attached to a container, and to the same one, or
    /// the invalid-parameter handler runs before positions are compared. The position is read from
    /// +4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cew(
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
        // A detached iterator (proxy 0) fails here even when the other one is also detached.
        if ((((byte)hasContainer == 0) || ((int)container != *(int*)_Right)))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((long)p + 4) != *(int*)((long)_Right + 4);
    }

    internal unsafe static IAttributesRqSet* cey(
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
    /// Builds a smart pointer from an integer literal. Only 0 is accepted; any other value raises a
    /// COM error after p has already been set to null.
    /// </summary>
    internal unsafe static gt* avj(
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
    /// Accessor for the message set response, raising a COM error on null like ceg.
    /// </summary>
    internal unsafe static IMsgSetResponse* cfb(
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
    /// Truth test with no argument: true exactly when p holds a pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cfc(
        gt* p)
    {
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    /// <summary>
    /// Comparison with a null literal. The literal must be 0 or a COM error is raised, and the
    /// result is true when p holds a pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cfd(
        gt* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        return ((((*(int*)p != 0)) ? 1 : 0) != 0);
    }

    internal unsafe static IHostRet* cff(
        pj* p)
    {
        var pointer = (IHostRet*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IResponseList* cfh(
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
    /// Same rule as cfd for the response list. The other two-argument bool helpers below check the
    /// literal the same way before testing the held pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cfi(
        np* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IResponse* cfk(
        no* p)
    {
        var pointer = (IResponse*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBStringType* cfn(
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
    internal unsafe static bool cfo(
        jl* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBGUIDType* cfr(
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
    internal unsafe static bool cfs(
        jw* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBENDataExtTypeType* cfu(
        jv* p)
    {
        var pointer = (IQBENDataExtTypeType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBIDType* cfx(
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
    internal unsafe static bool cfy(
        jt* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IAddress* cga(
        jq* p)
    {
        var pointer = (IAddress*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBIntType* cgc(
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
    internal unsafe static bool cgd(
        jp* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBDateTimeType* cgf(
        js* p)
    {
        var pointer = (IQBDateTimeType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBDateType* cgh(
        jo* p)
    {
        var pointer = (IQBDateType*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBBoolType* cgj(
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
    internal unsafe static bool cgk(
        jm* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBBaseRef* cgm(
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
    internal unsafe static bool cgn(
        jn* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IBSTRList* cgp(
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
    /// Like cfc, this truth test takes no literal and so never raises.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cgq(
        kj* p)
    {
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IORRatePriceLevel* cgt(
        jr* p)
    {
        var pointer = (IORRatePriceLevel*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IQBPriceType* cgv(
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
    internal unsafe static bool cgw(
        km* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBPercentType* cgy(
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
    internal unsafe static bool cgz(
        lc* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBAmountType* chb(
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
    internal unsafe static bool chc(
        kk* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IORRate* che(
        jx* p)
    {
        var pointer = (IORRate*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static ITxnLineDetailList* chh(
        ns* p)
    {
        var pointer = (ITxnLineDetailList*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static ITxnLineDetail* chj(
        ko* p)
    {
        var pointer = (ITxnLineDetail*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static ILinkedTxn* chm(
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
    /// Accessor for the preferences record. Every preference accessor below raises on null, so each
    /// optional section must be tested with its two-argument helper before it is read.
    /// </summary>
    internal unsafe static IPreferencesRet* chp(
        pk* p)
    {
        var pointer = (IPreferencesRet*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IAccountingPreferences* chr(
        os* p)
    {
        var pointer = (IAccountingPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    internal unsafe static IFinanceChargePreferences* cht(
        ot* p)
    {
        var pointer = (IFinanceChargePreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    /// <summary>
    /// The finance charge section is optional in a preferences record. A false result here means it
    /// was not returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool chu(
        ot* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IQBENCalculateChargesFromType* chw(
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
    internal unsafe static bool chx(
        nz* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IJobsAndEstimatesPreferences* chz(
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
    internal unsafe static bool cia(
        ou* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IMultiCurrencyPreferences* cic(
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
    internal unsafe static bool cid(
        ov* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }

    internal unsafe static IPurchasesAndVendorsPreferences* cif(
        ow* p)
    {
        var pointer = (IPurchasesAndVendorsPreferences*)(uint)*(int*)p;
        if (((nuint)pointer == 0))
        {
            _com_issue_error(-0x7fffbffd);
        }
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cig(
        ow* p,
        int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-0x7fffbffd);
        }
        int isSet;
        if (*(int*)p == 0)
        {
            isSet = 0;
        }
        else
        {
            isSet = 1;
        }
        return ((byte)isSet != 0);
    }
}
