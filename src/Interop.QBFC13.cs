internal partial class Module1
{
	/// <summary>
	/// Returns the interface pointer stored in the first 32-bit word at p, after rejecting a zero
	/// value. Every Deref method in this class uses the same three steps: read the word, test it
	/// against zero, and return it. Only the parameter and return pointer types differ.
	/// </summary>
	internal unsafe static IReportsPreferences* DerefReportsPreferences(ox* p)
	{
		// The int is cast to uint before it becomes a pointer, so it is zero-extended rather than
		// sign-extended. For example, a stored word of 0x80000000 becomes address 0x80000000, not
		// a negative 64-bit value. Only four bytes are read, whatever the pointer width.
		IReportsPreferences* pUnkQI = (IReportsPreferences*)(uint)(*(int*)p);
		
		// Zero is the only value rejected here. Any other bit pattern is passed through without
		// further checks.
		if (pUnkQI == null)
		{
			// Every Deref and NotNull method in this class reports the same fixed HRESULT when it
			// finds a zero pointer word or gets a nonzero second argument.
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		// The pointer is returned as read, with no reference counting and no copy.
		return pUnkQI;
	}
	
	/// <summary>
	/// Tests whether the first word at p is nonzero, so a caller can check before calling
	/// DerefReportsPreferences.
	/// </summary>
	internal unsafe static bool ReportsPreferencesNotNull(ox* p, int @null)
	{
		// The second argument must be 0 for a plain test. NotNull(p, 0) on a zero word gives
		// false, while NotNull(p, 1) goes to the error path before p is even read.
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		// Only the low 32 bits are compared, matching the four bytes that DerefReportsPreferences
		// reads.
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the aging-basis interface pointer from the first word at om. The uint cast gives it
	/// the same zero-extended address as in the other Deref methods.
	/// </summary>
	internal unsafe static IQBENAgingReportBasisType* DerefQBENAgingReportBasisType(om* p)
	{
		IQBENAgingReportBasisType* pUnkQI = (IQBENAgingReportBasisType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Same nonzero test as ReportsPreferencesNotNull, for the om holder. The second argument must
	/// be 0 to reach the comparison.
	/// </summary>
	internal unsafe static bool QBENAgingReportBasisTypeNotNull(om* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Same dereference for the summary-basis interface. A zero word goes to the error path instead
	/// of being returned.
	/// </summary>
	internal unsafe static IQBENSummaryReportBasisType* DerefQBENSummaryReportBasisType(oo* p)
	{
		IQBENSummaryReportBasisType* pUnkQI = (IQBENSummaryReportBasisType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns true only when the oo holder's first word is nonzero and the second argument is 0.
	/// </summary>
	internal unsafe static bool QBENSummaryReportBasisTypeNotNull(oo* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the sales-and-customers preferences pointer, following the read, check and
	/// return order of DerefReportsPreferences.
	/// </summary>
	internal unsafe static ISalesAndCustomersPreferences* DerefSalesAndCustomersPreferences(oy* p)
	{
		ISalesAndCustomersPreferences* pUnkQI = (ISalesAndCustomersPreferences*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool SalesAndCustomersPreferencesNotNull(oy* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the price-levels interface pointer from the first word at op and rejects zero.
	/// </summary>
	internal unsafe static IPriceLevels* DerefPriceLevels(op* p)
	{
		IPriceLevels* pUnkQI = (IPriceLevels*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool PriceLevelsNotNull(op* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the sales-tax preferences pointer held in the first word at oz.
	/// </summary>
	internal unsafe static ISalesTaxPreferences* DerefSalesTaxPreferences(oz* p)
	{
		ISalesTaxPreferences* pUnkQI = (ISalesTaxPreferences*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the oz holder. Pass 0 as the second argument.
	/// </summary>
	internal unsafe static bool SalesTaxPreferencesNotNull(oz* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the time-tracking preferences pointer, zero-extending the stored word as in the
	/// other Deref methods.
	/// </summary>
	internal unsafe static ITimeTrackingPreferences* DerefTimeTrackingPreferences(pa* p)
	{
		ITimeTrackingPreferences* pUnkQI = (ITimeTrackingPreferences*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool TimeTrackingPreferencesNotNull(pa* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the first-day-of-week interface pointer from the oq holder and rejects zero.
	/// </summary>
	internal unsafe static IQBENFirstDayOfWeekType* DerefQBENFirstDayOfWeekType(oq* p)
	{
		IQBENFirstDayOfWeekType* pUnkQI = (IQBENFirstDayOfWeekType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Same guarded nonzero test, applied to the oq holder.
	/// </summary>
	internal unsafe static bool QBENFirstDayOfWeekTypeNotNull(oq* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the access-rights interface pointer stored in the first word at pb.
	/// </summary>
	internal unsafe static ICurrentAppAccessRights* DerefCurrentAppAccessRights(pb* p)
	{
		ICurrentAppAccessRights* pUnkQI = (ICurrentAppAccessRights*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the pb holder. A nonzero second argument takes the error path first.
	/// </summary>
	internal unsafe static bool CurrentAppAccessRightsNotNull(pb* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the quantity-type interface pointer held by kl.
	/// </summary>
	internal unsafe static IQBQuanType* DerefQBQuanType(kl* p)
	{
		IQBQuanType* pUnkQI = (IQBQuanType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool QBQuanTypeNotNull(kl* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the data-extension return-list pointer from nr. It has a matching NotNull test
	/// directly below.
	/// </summary>
	internal unsafe static IDataExtRetList* DerefDataExtRetList(nr* p)
	{
		IDataExtRetList* pUnkQI = (IDataExtRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the nr holder, with the same argument rule as the other NotNull methods.
	/// </summary>
	internal unsafe static bool DataExtRetListNotNull(nr* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the single data-extension return pointer held by nq. No NotNull or ToBool
	/// companion for nq appears in this class.
	/// </summary>
	internal unsafe static IDataExtRet* DerefDataExtRet(nq* p)
	{
		IDataExtRet* pUnkQI = (IDataExtRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the active-status interface pointer from ky and rejects a zero word.
	/// </summary>
	internal unsafe static IQBENActiveStatusType* DerefQBENActiveStatusType(ky* p)
	{
		IQBENActiveStatusType* pUnkQI = (IQBENActiveStatusType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the GUID-list interface pointer stored in the first word at lb.
	/// </summary>
	internal unsafe static IGUIDList* DerefGUIDList(lb* p)
	{
		IGUIDList* pUnkQI = (IGUIDList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the list-query choice pointer from la, zero-extending the stored word.
	/// </summary>
	internal unsafe static IORListQuery* DerefORListQuery(la* p)
	{
		IORListQuery* pUnkQI = (IORListQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the list-filter interface pointer from kz after the zero test.
	/// </summary>
	internal unsafe static IListFilter* DerefListFilter(kz* p)
	{
		IListFilter* pUnkQI = (IListFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the float-type interface pointer held by kn.
	/// </summary>
	internal unsafe static IQBFloatType* DerefQBFloatType(kn* p)
	{
		IQBFloatType* pUnkQI = (IQBFloatType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool QBFloatTypeNotNull(kn* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the date-range choice pointer from ku and rejects zero.
	/// </summary>
	internal unsafe static IORDateRangeFilter* DerefORDateRangeFilter(ku* p)
	{
		IORDateRangeFilter* pUnkQI = (IORDateRangeFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the transaction date-range filter pointer stored in kr.
	/// </summary>
	internal unsafe static ITxnDateRangeFilter* DerefTxnDateRangeFilter(kr* p)
	{
		ITxnDateRangeFilter* pUnkQI = (ITxnDateRangeFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the transaction date-range choice pointer held by kq.
	/// </summary>
	internal unsafe static IORTxnDateRangeFilter* DerefORTxnDateRangeFilter(kq* p)
	{
		IORTxnDateRangeFilter* pUnkQI = (IORTxnDateRangeFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the special-item-type interface pointer from oc, with a NotNull companion below.
	/// </summary>
	internal unsafe static IQBENSpecialItemTypeType* DerefQBENSpecialItemTypeType(oc* p)
	{
		IQBENSpecialItemTypeType* pUnkQI = (IQBENSpecialItemTypeType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the oc holder, following the same second-argument rule.
	/// </summary>
	internal unsafe static bool QBENSpecialItemTypeTypeNotNull(oc* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the response-type interface pointer from nn after the zero test.
	/// </summary>
	internal unsafe static IResponseType* DerefResponseType(nn* p)
	{
		IResponseType* pUnkQI = (IResponseType*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the subtotal-item return-list pointer held by pl.
	/// </summary>
	internal unsafe static IItemSubtotalRetList* DerefItemSubtotalRetList(pl* p)
	{
		IItemSubtotalRetList* pUnkQI = (IItemSubtotalRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the single subtotal-item return pointer from od.
	/// </summary>
	internal unsafe static IItemSubtotalRet* DerefItemSubtotalRet(od* p)
	{
		IItemSubtotalRet* pUnkQI = (IItemSubtotalRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the data-extension interface pointer stored in lh.
	/// </summary>
	internal unsafe static IDataExt* DerefDataExt(lh* p)
	{
		IDataExt* pUnkQI = (IDataExt*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the data-extension list pointer from li.
	/// </summary>
	internal unsafe static IDataExtList* DerefDataExtList(li* p)
	{
		IDataExtList* pUnkQI = (IDataExtList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the invoice return pointer from kh. A zero word is reported rather than returned.
	/// </summary>
	internal unsafe static IInvoiceRet* DerefInvoiceRet(kh* p)
	{
		IInvoiceRet* pUnkQI = (IInvoiceRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the kh holder, for use before DerefInvoiceRet.
	/// </summary>
	internal unsafe static bool InvoiceRetNotNull(kh* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the invoice-modify request pointer held by my.
	/// </summary>
	internal unsafe static IInvoiceMod* DerefInvoiceMod(my* p)
	{
		IInvoiceMod* pUnkQI = (IInvoiceMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the credit-memo return pointer stored in the first word at ke.
	/// </summary>
	internal unsafe static ICreditMemoRet* DerefCreditMemoRet(ke* p)
	{
		ICreditMemoRet* pUnkQI = (ICreditMemoRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool CreditMemoRetNotNull(ke* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the estimate-add request pointer from ne and rejects zero.
	/// </summary>
	internal unsafe static IEstimateAdd* DerefEstimateAdd(ne* p)
	{
		IEstimateAdd* pUnkQI = (IEstimateAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Writes zero to the first two 32-bit words at p and returns p itself, so the call can sit
	/// inside an expression. A zeroed first word is exactly what IsEstimateLineAddIteratorBefore
	/// rejects, so the first word must be set to a nonzero value before the result can be compared.
	/// </summary>
	internal unsafe static std.ey* InitEstimateLineAddIterator(std.ey* p)
	{
		*(int*)p = 0;
		*((int*)p + 1) = 0;
		return p;
	}
	
	/// <summary>
	/// Orders two values by their second word, but only when both have the same nonzero first word.
	/// </summary>
	internal unsafe static bool IsEstimateLineAddIteratorBefore(std.cm* p, std.cm* _Right)
	{
		// The first word identifies what both operands belong to. It is read once from p and
		// compared against _Right.
		int container = *(int*)p;
		
		// Since p's first word must be nonzero and equal to _Right's, this single test also rules
		// out a zero first word in _Right. Mismatched or zero first words lead to
		// _invalid_parameter_noinfo.
		if (container == 0 || container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		
		// The comparison is unsigned and strict. For example, {C,3} against {C,5} gives true, the
		// reverse gives false, and {C,5} against {C,5} gives false. A second word of -1 reads as
		// 4294967295 and sorts after every other value.
		return (uint)(*((int*)p + 1)) < (uint)(*((int*)_Right + 1));
	}
	
	/// <summary>
	/// Dereferences the estimate line-add choice pointer held by mb.
	/// </summary>
	internal unsafe static IOREstimateLineAdd* DerefOREstimateLineAdd(mb* p)
	{
		IOREstimateLineAdd* pUnkQI = (IOREstimateLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the estimate line-add pointer stored in lz.
	/// </summary>
	internal unsafe static IEstimateLineAdd* DerefEstimateLineAdd(lz* p)
	{
		IEstimateLineAdd* pUnkQI = (IEstimateLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the markup-rate or price-level choice pointer from lu and rejects zero.
	/// </summary>
	internal unsafe static IORMarkupRatePriceLevel* DerefORMarkupRatePriceLevel(lu* p)
	{
		IORMarkupRatePriceLevel* pUnkQI = (IORMarkupRatePriceLevel*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the estimate return pointer held by kf.
	/// </summary>
	internal unsafe static IEstimateRet* DerefEstimateRet(kf* p)
	{
		IEstimateRet* pUnkQI = (IEstimateRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the kf holder. Pass 0 as the second argument.
	/// </summary>
	internal unsafe static bool EstimateRetNotNull(kf* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the estimate line-return choice-list pointer from ny. Both a ToBool and a NotNull test
	/// follow for the same holder.
	/// </summary>
	internal unsafe static IOREstimateLineRetList* DerefOREstimateLineRetList(ny* p)
	{
		IOREstimateLineRetList* pUnkQI = (IOREstimateLineRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Unlike the NotNull form, this takes no second argument and never reports an error. It only
	/// tests the first word, so a zero holder quietly yields false.
	/// </summary>
	internal unsafe static bool OREstimateLineRetListToBool(ny* p)
	{
		return *(int*)p != 0;
	}
	
	internal unsafe static bool OREstimateLineRetListNotNull(ny* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the single estimate line-return choice pointer from nx.
	/// </summary>
	internal unsafe static IOREstimateLineRet* DerefOREstimateLineRet(nx* p)
	{
		IOREstimateLineRet* pUnkQI = (IOREstimateLineRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Silent nonzero test for nx, with no error path.
	/// </summary>
	internal unsafe static bool OREstimateLineRetToBool(nx* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the estimate line-return pointer stored in nu.
	/// </summary>
	internal unsafe static IEstimateLineRet* DerefEstimateLineRet(nu* p)
	{
		IEstimateLineRet* pUnkQI = (IEstimateLineRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Gives false for a zero nu holder without reporting anything.
	/// </summary>
	internal unsafe static bool EstimateLineRetToBool(nu* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the estimate line-group return pointer from nw and rejects zero.
	/// </summary>
	internal unsafe static IEstimateLineGroupRet* DerefEstimateLineGroupRet(nw* p)
	{
		IEstimateLineGroupRet* pUnkQI = (IEstimateLineGroupRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Plain nonzero test on nw's first word.
	/// </summary>
	internal unsafe static bool EstimateLineGroupRetToBool(nw* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the estimate line-return list pointer held by nv.
	/// </summary>
	internal unsafe static IEstimateLineRetList* DerefEstimateLineRetList(nv* p)
	{
		IEstimateLineRetList* pUnkQI = (IEstimateLineRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Silent test on nv. The NotNull variant below adds the second-argument check.
	/// </summary>
	internal unsafe static bool EstimateLineRetListToBool(nv* p)
	{
		return *(int*)p != 0;
	}
	
	internal unsafe static bool EstimateLineRetListNotNull(nv* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the sales-order-add request pointer from ms.
	/// </summary>
	internal unsafe static ISalesOrderAdd* DerefSalesOrderAdd(ms* p)
	{
		ISalesOrderAdd* pUnkQI = (ISalesOrderAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Zeroes the first two words at p and returns p, in the same way as
	/// InitEstimateLineAddIterator. A value left like this fails the comparison check below until
	/// its first word is set.
	/// </summary>
	internal unsafe static std.fa* InitSalesOrderLineAddIterator(std.fa* p)
	{
		*(int*)p = 0;
		*((int*)p + 1) = 0;
		return p;
	}
	
	/// <summary>
	/// Strict unsigned ordering on the second word, allowed only when both first words match and
	/// are nonzero. For example, {C,0} against {C,1} gives true.
	/// </summary>
	internal unsafe static bool IsSalesOrderLineAddIteratorBefore(std.cu* p, std.cu* _Right)
	{
		int container = *(int*)p;
		
		// A zero or mismatched first word calls _invalid_parameter_noinfo before the comparison.
		if (container == 0 || container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		
		return (uint)(*((int*)p + 1)) < (uint)(*((int*)_Right + 1));
	}
	
	/// <summary>
	/// Dereferences the sales-order line-add choice pointer held by ll.
	/// </summary>
	internal unsafe static IORSalesOrderLineAdd* DerefORSalesOrderLineAdd(ll* p)
	{
		IORSalesOrderLineAdd* pUnkQI = (IORSalesOrderLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the sales-order line-add choice-list pointer stored in lm.
	/// </summary>
	internal unsafe static IORSalesOrderLineAddList* DerefORSalesOrderLineAddList(lm* p)
	{
		IORSalesOrderLineAddList* pUnkQI = (IORSalesOrderLineAddList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the sales-order line-group-add pointer from lk and rejects zero.
	/// </summary>
	internal unsafe static ISalesOrderLineGroupAdd* DerefSalesOrderLineGroupAdd(lk* p)
	{
		ISalesOrderLineGroupAdd* pUnkQI = (ISalesOrderLineGroupAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the sales-order line-add pointer from lj.
	/// </summary>
	internal unsafe static ISalesOrderLineAdd* DerefSalesOrderLineAdd(lj* p)
	{
		ISalesOrderLineAdd* pUnkQI = (ISalesOrderLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the sales-order return pointer held by ki.
	/// </summary>
	internal unsafe static ISalesOrderRet* DerefSalesOrderRet(ki* p)
	{
		ISalesOrderRet* pUnkQI = (ISalesOrderRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for ki, guarded by the usual second-argument rule.
	/// </summary>
	internal unsafe static bool SalesOrderRetNotNull(ki* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the sales-order line-return choice-list pointer from pd. ToBool and NotNull tests
	/// follow for the same holder.
	/// </summary>
	internal unsafe static IORSalesOrderLineRetList* DerefORSalesOrderLineRetList(pd* p)
	{
		IORSalesOrderLineRetList* pUnkQI = (IORSalesOrderLineRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Silent nonzero test for pd.
	/// </summary>
	internal unsafe static bool ORSalesOrderLineRetListToBool(pd* p)
	{
		return *(int*)p != 0;
	}
	
	internal unsafe static bool ORSalesOrderLineRetListNotNull(pd* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the sales-order line-return choice pointer held by ol.
	/// </summary>
	internal unsafe static IORSalesOrderLineRet* DerefORSalesOrderLineRet(ol* p)
	{
		IORSalesOrderLineRet* pUnkQI = (IORSalesOrderLineRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Gives false for a zero ol without reporting anything.
	/// </summary>
	internal unsafe static bool ORSalesOrderLineRetToBool(ol* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the sales-order line-return pointer stored in oi.
	/// </summary>
	internal unsafe static ISalesOrderLineRet* DerefSalesOrderLineRet(oi* p)
	{
		ISalesOrderLineRet* pUnkQI = (ISalesOrderLineRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Plain nonzero test on oi's first word.
	/// </summary>
	internal unsafe static bool SalesOrderLineRetToBool(oi* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the sales-order line-group return pointer from ok.
	/// </summary>
	internal unsafe static ISalesOrderLineGroupRet* DerefSalesOrderLineGroupRet(ok* p)
	{
		ISalesOrderLineGroupRet* pUnkQI = (ISalesOrderLineGroupRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Silent test for ok.
	/// </summary>
	internal unsafe static bool SalesOrderLineGroupRetToBool(ok* p)
	{
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the sales-order line-return list pointer held by oj.
	/// </summary>
	internal unsafe static ISalesOrderLineRetList* DerefSalesOrderLineRetList(oj* p)
	{
		ISalesOrderLineRetList* pUnkQI = (ISalesOrderLineRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Silent nonzero test for oj. The NotNull form below adds the error path.
	/// </summary>
	internal unsafe static bool SalesOrderLineRetListToBool(oj* p)
	{
		return *(int*)p != 0;
	}
	
	internal unsafe static bool SalesOrderLineRetListNotNull(oj* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Returns the bill return pointer stored in the first word at kg.
	/// </summary>
	internal unsafe static IBillRet* DerefBillRet(kg* p)
	{
		IBillRet* pUnkQI = (IBillRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for kg, for use before DerefBillRet.
	/// </summary>
	internal unsafe static bool BillRetNotNull(kg* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the bill-modify request pointer from mq.
	/// </summary>
	internal unsafe static IBillMod* DerefBillMod(mq* p)
	{
		IBillMod* pUnkQI = (IBillMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the purchase-order-add request pointer from nl and rejects zero.
	/// </summary>
	internal unsafe static IPurchaseOrderAdd* DerefPurchaseOrderAdd(nl* p)
	{
		IPurchaseOrderAdd* pUnkQI = (IPurchaseOrderAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the site or ship-to choice pointer held by mn.
	/// </summary>
	internal unsafe static IORInventorySiteORShipToEntity* DerefORInventorySiteORShipToEntity(mn* p)
	{
		IORInventorySiteORShipToEntity* pUnkQI = (IORInventorySiteORShipToEntity*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Clears the first two words at p and returns p, matching the other Init methods. The zero
	/// first word must be replaced before IsPurchaseOrderLineAddIteratorBefore will accept the
	/// value.
	/// </summary>
	internal unsafe static std.ez* InitPurchaseOrderLineAddIterator(std.ez* p)
	{
		*(int*)p = 0;
		*((int*)p + 1) = 0;
		return p;
	}
	
	/// <summary>
	/// Same first-word check and unsigned second-word ordering as the estimate and sales-order
	/// versions.
	/// </summary>
	internal unsafe static bool IsPurchaseOrderLineAddIteratorBefore(std.ct* p, std.ct* _Right)
	{
		int container = *(int*)p;
		
		if (container == 0 || container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		
		// A strict less-than, so equal second words give false.
		return (uint)(*((int*)p + 1)) < (uint)(*((int*)_Right + 1));
	}
	
	/// <summary>
	/// Dereferences the purchase-order line-add choice pointer from mm.
	/// </summary>
	internal unsafe static IORPurchaseOrderLineAdd* DerefORPurchaseOrderLineAdd(mm* p)
	{
		IORPurchaseOrderLineAdd* pUnkQI = (IORPurchaseOrderLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the purchase-order line-add choice-list pointer stored in mo.
	/// </summary>
	internal unsafe static IORPurchaseOrderLineAddList* DerefORPurchaseOrderLineAddList(mo* p)
	{
		IORPurchaseOrderLineAddList* pUnkQI = (IORPurchaseOrderLineAddList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the purchase-order line-group-add pointer from ml.
	/// </summary>
	internal unsafe static IPurchaseOrderLineGroupAdd* DerefPurchaseOrderLineGroupAdd(ml* p)
	{
		IPurchaseOrderLineGroupAdd* pUnkQI = (IPurchaseOrderLineGroupAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the purchase-order line-add pointer held by mk.
	/// </summary>
	internal unsafe static IPurchaseOrderLineAdd* DerefPurchaseOrderLineAdd(mk* p)
	{
		IPurchaseOrderLineAdd* pUnkQI = (IPurchaseOrderLineAdd*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the purchase-order return pointer from kd after the zero test.
	/// </summary>
	internal unsafe static IPurchaseOrderRet* DerefPurchaseOrderRet(kd* p)
	{
		IPurchaseOrderRet* pUnkQI = (IPurchaseOrderRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for kd. Pass 0 as the second argument.
	/// </summary>
	internal unsafe static bool PurchaseOrderRetNotNull(kd* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the inventory-adjustment return pointer from ob.
	/// </summary>
	internal unsafe static IInventoryAdjustmentRet* DerefInventoryAdjustmentRet(ob* p)
	{
		IInventoryAdjustmentRet* pUnkQI = (IInventoryAdjustmentRet*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the ob holder, with the same second-argument rule.
	/// </summary>
	internal unsafe static bool InventoryAdjustmentRetNotNull(ob* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the transaction-query choice pointer held by kx.
	/// </summary>
	internal unsafe static IORTxnQuery* DerefORTxnQuery(kx* p)
	{
		IORTxnQuery* pUnkQI = (IORTxnQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the transaction filter pointer stored in kw.
	/// </summary>
	internal unsafe static ITxnFilter* DerefTxnFilter(kw* p)
	{
		ITxnFilter* pUnkQI = (ITxnFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the transaction date-filter pointer from kp and rejects zero.
	/// </summary>
	internal unsafe static ITxnDateFilter* DerefTxnDateFilter(kp* p)
	{
		ITxnDateFilter* pUnkQI = (ITxnDateFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the item-aware transaction filter pointer from md.
	/// </summary>
	internal unsafe static ITxnFilterWithItemFilter* DerefTxnFilterWithItemFilter(md* p)
	{
		ITxnFilterWithItemFilter* pUnkQI = (ITxnFilterWithItemFilter*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the credit-memo query pointer held by mt.
	/// </summary>
	internal unsafe static ICreditMemoQuery* DerefCreditMemoQuery(mt* p)
	{
		ICreditMemoQuery* pUnkQI = (ICreditMemoQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the credit-memo return-list pointer from pm, which has a NotNull test below.
	/// </summary>
	internal unsafe static ICreditMemoRetList* DerefCreditMemoRetList(pm* p)
	{
		ICreditMemoRetList* pUnkQI = (ICreditMemoRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for the pm holder.
	/// </summary>
	internal unsafe static bool CreditMemoRetListNotNull(pm* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Dereferences the estimate query pointer stored in ni.
	/// </summary>
	internal unsafe static IEstimateQuery* DerefEstimateQuery(ni* p)
	{
		IEstimateQuery* pUnkQI = (IEstimateQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the estimate return-list pointer from pn.
	/// </summary>
	internal unsafe static IEstimateRetList* DerefEstimateRetList(pn* p)
	{
		IEstimateRetList* pUnkQI = (IEstimateRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Nonzero test for pn, guarded by the usual second-argument rule.
	/// </summary>
	internal unsafe static bool EstimateRetListNotNull(pn* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the inventory-adjustment query pointer from nf.
	/// </summary>
	internal unsafe static IInventoryAdjustmentQuery* DerefInventoryAdjustmentQuery(nf* p)
	{
		IInventoryAdjustmentQuery* pUnkQI = (IInventoryAdjustmentQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the inventory-adjustment query choice pointer held by me.
	/// </summary>
	internal unsafe static IORInventoryAdjustmentQuery* DerefORInventoryAdjustmentQuery(me* p)
	{
		IORInventoryAdjustmentQuery* pUnkQI = (IORInventoryAdjustmentQuery*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the inventory-adjustment return-list pointer stored in po.
	/// </summary>
	internal unsafe static IInventoryAdjustmentRetList* DerefInventoryAdjustmentRetList(po* p)
	{
		IInventoryAdjustmentRetList* pUnkQI = (IInventoryAdjustmentRetList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	internal unsafe static bool InventoryAdjustmentRetListNotNull(po* p, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return *(int*)p != 0;
	}
	
	/// <summary>
	/// Reads the credit-memo modify request pointer from nh and rejects zero.
	/// </summary>
	internal unsafe static ICreditMemoMod* DerefCreditMemoMod(nh* p)
	{
		ICreditMemoMod* pUnkQI = (ICreditMemoMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the sales-order modify request pointer from mr.
	/// </summary>
	internal unsafe static ISalesOrderMod* DerefSalesOrderMod(mr* p)
	{
		ISalesOrderMod* pUnkQI = (ISalesOrderMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the sales-order line-modify choice pointer held by lf.
	/// </summary>
	internal unsafe static IORSalesOrderLineMod* DerefORSalesOrderLineMod(lf* p)
	{
		IORSalesOrderLineMod* pUnkQI = (IORSalesOrderLineMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the sales-order line-modify choice-list pointer from lg.
	/// </summary>
	internal unsafe static IORSalesOrderLineModList* DerefORSalesOrderLineModList(lg* p)
	{
		IORSalesOrderLineModList* pUnkQI = (IORSalesOrderLineModList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the sales-order line-group-modify pointer stored in le.
	/// </summary>
	internal unsafe static ISalesOrderLineGroupMod* DerefSalesOrderLineGroupMod(le* p)
	{
		ISalesOrderLineGroupMod* pUnkQI = (ISalesOrderLineGroupMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Returns the sales-order line-modify pointer from ld.
	/// </summary>
	internal unsafe static ISalesOrderLineMod* DerefSalesOrderLineMod(ld* p)
	{
		ISalesOrderLineMod* pUnkQI = (ISalesOrderLineMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Reads the purchase-order modify request pointer from nk.
	/// </summary>
	internal unsafe static IPurchaseOrderMod* DerefPurchaseOrderMod(nk* p)
	{
		IPurchaseOrderMod* pUnkQI = (IPurchaseOrderMod*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
	
	/// <summary>
	/// Dereferences the purchase-order line-modify choice-list pointer held by mj. Like every Deref
	/// method here, a zero word takes the error path.
	/// </summary>
	internal unsafe static IORPurchaseOrderLineModList* DerefORPurchaseOrderLineModList(mj* p)
	{
		IORPurchaseOrderLineModList* pUnkQI = (IORPurchaseOrderLineModList*)(uint)(*(int*)p);
		
		if (pUnkQI == null)
		{
			_com_issue_error(unchecked((int)0x80004003));
		}
		
		return pUnkQI;
	}
}
