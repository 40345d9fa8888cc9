/*
 * Declares COM interop interfaces through which managed code calls into an external COM library.
 * They cover item interfaces with XML-named string and file methods, enumerable collections of
 * those items, a line-selection interface, and two recordset cursors that take query strings. No
 * managed code implements any member here: the runtime binds each call to the COM object's vtable
 * slot, or to its dispatch ID for late-bound callers. Declaration order, DispId values and GUIDs
 * must therefore match the COM type library exactly. Strings cross the boundary as BSTRs, and
 * index arguments cross as VARIANTs.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID that the runtime passes to QueryInterface when a COM object is
    /// cast to this type, so changing it makes the cast fail. TypeLibType 4160 combines FDual
    /// (0x40) and FDispatchable (0x1000), so the interface can be reached through its vtable and
    /// through IDispatch.
    /// </summary>
    [ComImport, Guid("07DC69AA-7E9F-4235-9A84-DA10683C9584"), TypeLibType((short) 4160)]
    public interface IRclRecurringTransaction
    {
        /// <summary>
        /// InternalCall with no body means the runtime forwards the call to the COM object.
        /// Reordering declarations shifts vtable slots and sends early-bound calls to the wrong
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// A returned BSTR is copied into a managed string and freed by the interop marshaler, so
        /// callers never release it themselves.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        /// <summary>
        /// A failing HRESULT from the COM side is turned into a .NET exception, usually
        /// COMException, because PreserveSig is not set. A bad file name surfaces as a throw, not a
        /// return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// DefaultMember("Item") together with Item's DispId 0 lets late-bound callers index the
    /// collection directly. Inheriting IEnumerable lets foreach work over it.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("AE3CCD94-1F02-47E2-B157-80C99D7F5CB7"), TypeLibType((short) 4160)]
    public interface IRclRecurringTransactionCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, and TypeLibFunc 1 (FRestricted) hides the member
        /// from type-library browsers. The marshaler's assembly is named in the string and must
        /// resolve at run time.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, so an int, a string or any other boxed value is
        /// passed through unchanged. Which kinds and ranges are accepted is decided by the COM
        /// object, and a rejected index comes back as an exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        RclRecurringTransaction Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// Takes no arguments and returns the element as an interface pointer, which the runtime
        /// wraps in a runtime-callable wrapper typed as the element class.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        RclRecurringTransaction Add();
        /// <summary>
        /// In the collection interfaces these methods sit at DispIds 3 to 5, not the 1 to 3 used by
        /// the item interface. They must keep these exact values because IDispatch callers invoke
        /// by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Same member shape as IRclRecurringTransaction. Only the GUID tells them apart, so one cannot
    /// stand in for the other in a cast or QueryInterface.
    /// </summary>
    [ComImport, Guid("48A0AD40-2820-4708-A0AF-043344436D36"), TypeLibType((short) 4160)]
    public interface IRclRecurringTransactionParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Follows the same collection pattern: enumerator at -4, Item at 0, Add at 2, and XML methods
    /// at 3 to 5.
    /// </summary>
    [ComImport, DefaultMember("Item"), TypeLibType((short) 4160), Guid("DE43F722-2307-485A-9D9C-AEC7C11F3A7A")]
    public interface IRclRecurringTransactionParamsCollection : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        RclRecurringTransactionParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        RclRecurringTransactionParams Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Item interface with the five XML members at DispIds 1 to 5, like the other single-item
    /// interfaces here.
    /// </summary>
    [ComImport, Guid("BFC32883-8D3F-49F9-A985-3F9B3B37260F"), TypeLibType((short) 4160)]
    public interface IRecipient
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Collection whose Item and Add return the Recipient element type and whose enumerator is
    /// marshaled like the others.
    /// </summary>
    [ComImport, Guid("2C728EFB-8BF9-4D0A-8135-E53AD4CDC064"), DefaultMember("Item"), TypeLibType((short) 4160)]
    public interface IRecipientCollection : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        Recipient Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        Recipient Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Exposes only two members, both at fixed DispIds 2 and 3.
    /// </summary>
    [ComImport, Guid("F408B086-B6E4-4EE0-9B95-710C117E56F0"), TypeLibType((short) 4160)]
    public interface IRecipients
    {
        /// <summary>
        /// The int is passed as a 32-bit signed value with no managed range check. A line number
        /// the COM object rejects shows up as an exception from this call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        /// <summary>
        /// Returns void, so nothing is handed back to the caller. Any outcome visible to managed
        /// code comes from a thrown exception on a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Add();
    }

    /// <summary>
    /// Single-item interface with the same XML member layout and DispIds 1 to 5.
    /// </summary>
    [ComImport, Guid("BD1848F2-DFD3-4C60-9EDC-9AF75A6C31F2"), TypeLibType((short) 4160)]
    public interface IReconciliationBankStatementLine
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Collection whose Item and Add return ReconciliationBankStatementLine and which follows the
    /// standard enumerator and DefaultMember layout.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("DF1C62DE-B0D8-48F2-B854-0E5499F7DE9C"), TypeLibType((short) 4160)]
    public interface IReconciliationBankStatementLines : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        ReconciliationBankStatementLine Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ReconciliationBankStatementLine Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Single-item interface whose members match IReconciliationBankStatementLine, told apart only
    /// by its GUID.
    /// </summary>
    [ComImport, Guid("0EBC1964-D6F1-4CCC-BC47-C918555B2592"), TypeLibType((short) 4160)]
    public interface IReconciliationJournalEntryLine
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Collection over ReconciliationJournalEntryLine with the same DispId layout as the other
    /// collections.
    /// </summary>
    [ComImport, Guid("F426CFEB-7CC6-48DA-8104-F57799F64109"), DefaultMember("Item"), TypeLibType((short) 4160)]
    public interface IReconciliationJournalEntryLines : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        ReconciliationJournalEntryLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        ReconciliationJournalEntryLine Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// The four Move methods return void, so they give the caller no result to test after the call.
    /// The cursor state lives in the COM object across calls.
    /// </summary>
    [ComImport, DefaultMember("Fields"), Guid("8CA3AB92-1930-4511-4AA8-82D53C3150C3"), TypeLibType((short) 4160)]
    public interface IRecordset
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void MoveNext();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void MovePrevious();
        /// <summary>
        /// The query text is sent as a BSTR. Without an explicit In attribute, a string is still
        /// marshaled in only, by default.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void DoQuery([MarshalAs(UnmanagedType.BStr)] string QueryStr);
        /// <summary>
        /// In and Out on a ref string marshal the BSTR both ways. After the call, FileName holds
        /// whatever string the COM object leaves in the parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void MoveLast();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        string GetAsXML();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
        /// <summary>
        /// The enum is passed as its underlying integer value, so the COM side must recognise each
        /// value defined in RecordsetXMLModeEnum.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        string GetFixedXML([In] RecordsetXMLModeEnum xmlMode);
        /// <summary>
        /// 0x10 is decimal 16 and follows DispId 15 of GetFixedXML.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        string GetFixedSchema();
    }

    /// <summary>
    /// DefaultMember("DoQuery") matches DoQuery's DispId 0, so a late-bound default call on this
    /// interface runs DoQuery.
    /// </summary>
    [ComImport, Guid("3684D2C8-8C49-4FF8-8BF9-BF5720399374"), DefaultMember("DoQuery"), TypeLibType((short) 4160)]
    public interface IRecordsetEx
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        void DoQuery([MarshalAs(UnmanagedType.BStr)] string QueryStr);
        /// <summary>
        /// The column index travels as a VARIANT, so a number or a name can be passed. The result
        /// is returned as the BoFieldTypes enum.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        BoFieldTypes GetColumnType([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// The value comes back as a VARIANT and is converted to a boxed managed object whose
        /// runtime type depends on the column's data.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        object GetColumnValue([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Unlike IRecordset.MoveNext, this overload returns a bool. In a COM interface
        /// declaration, bool defaults to VARIANT_BOOL marshaling.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool MoveNext();
    }
}
