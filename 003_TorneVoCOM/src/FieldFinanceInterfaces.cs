/*
 * Declares managed views of COM dual interfaces so that .NET code can call a finance component's
 * objects through runtime-callable wrappers. Each interface binds by its Guid, and each member
 * binds by its DispId. A call resolves either through the vtable in declaration order or through
 * IDispatch by number. Strings cross as BSTRs and indexes as VARIANTs, and collection enumerators
 * are converted from IEnumVARIANT so that foreach works. The service passes key and record objects
 * between Get, Add, Delete and Update, and the record types share one XML save and load pattern.
 */
namespace TorneVoCOM
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the IID the server registers, or the cast to this interface fails at run
    /// time with InvalidCastException. Member order sets the vtable slots used for early-bound
    /// calls, so members must not be reordered or inserted in between.
    /// </summary>
    [ComImport, Guid("39DAD025-8795-4900-818E-5C55902FD50D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFAAccountDeterminationsService
    {
        /// <summary>
        /// The result arrives as a plain IDispatch object, so the caller must cast it to the
        /// expected interface or use late binding. Which type comes back depends on the enum value
        /// passed in.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] FAAccountDeterminationsServiceDataInterfaces enumMSDI);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Params objects act as the key. Get takes one and returns the full record, Add takes a
        /// record and hands back its key, Delete needs only the key, and Update takes the whole
        /// record. GetList returns keys, so listing records means calling Get for each key.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FAAccountDetermination Get([In, MarshalAs(UnmanagedType.Interface)] FAAccountDeterminationParams pIFAAccountDeterminationParams);
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FAAccountDeterminationParams Add([In, MarshalAs(UnmanagedType.Interface)] FAAccountDetermination pIFAAccountDetermination);
        [DispId(12)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] FAAccountDeterminationParams pIFAAccountDeterminationParams);
        [DispId(13)]
        void Update([MarshalAs(UnmanagedType.Interface), In] FAAccountDetermination pIFAAccountDetermination);
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FAAccountDeterminationParamsCollection GetList();
    }

    [ComImport, Guid("2C4B93F4-860D-481D-85C5-020876095197"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFIFOLayers
    {
        [DispId(6)]
        void Add();
        /// <summary>
        /// The line number is a 32-bit int with no range check on the managed side, so the server
        /// alone decides which values are valid.
        /// </summary>
        [DispId(8)]
        void SetCurrentLine(int LineNum);
    }

    [ComImport, Guid("DFE5A4A8-345B-43B3-A77F-906F10F142EE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFactoringIndicators
    {
        [DispId(1)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// With In, Out and ref together, the BSTR makes a round trip: the caller's string is sent,
        /// and whatever the server writes back replaces it. The variable may therefore hold a
        /// different string after the call.
        /// </summary>
        [DispId(2)]
        void SaveXML([In, MarshalAs(UnmanagedType.BStr), Out] ref string pbstrFileName);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsXML();
        /// <summary>
        /// These signatures use the default HRESULT translation, so a failing HRESULT surfaces as a
        /// COMException and not as a return value. The bool and int results are the server's
        /// retval, and a bool crosses as VARIANT_BOOL.
        /// </summary>
        [DispId(6)]
        bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string bstrCode);
        [DispId(7)]
        int Add();
        [DispId(8)]
        int Update();
    }

    [ComImport, Guid("B551C968-0DE9-48FA-B48D-385284294F16"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFeatureStatus
    {
        [DispId(1)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// DefaultMember names Item, and Item sits at DispId 0, which is DISPID_VALUE. This makes Item
    /// the default property, so late-bound callers can write coll(i) in place of coll.Item(i).
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("CB4596BC-49AF-40FF-AF45-DC92A9C75C97"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFeatureStatusCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and TypeLibFunc flag 1 is FRestricted, which hides the
        /// method from type browsers. The custom marshaler wraps the server's IEnumVARIANT as an
        /// IEnumerator. The new modifier hides IEnumerable.GetEnumerator, so foreach calls this
        /// attributed version. The marshaler's strong name is pinned to a version and must resolve
        /// on the running framework.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so either an int or a string can be passed, and the
        /// server decides how to read it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        FeatureStatus Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FeatureStatus Add();
        [DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }

    [ComImport, Guid("6B2A877D-56A5-4DB4-A2DB-D0D46292B0A1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IField
    {
        /// <summary>
        /// IsNull returns BoYesNoEnum and not bool, so callers compare the result against enum
        /// members. SetNullValue returns an int whose meaning the server defines.
        /// </summary>
        [DispId(15)]
        BoYesNoEnum IsNull();
        [DispId(0x10)]
        int SetNullValue();
    }

    [ComImport, Guid("DE680833-445E-4AF0-A7E3-377D5135268B"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFields : IEnumerable
    {
        /// <summary>
        /// The index travels as a VARIANT, in the same way as in the other collections.
        /// GetEnumerator is declared after Item here, and this order fixes the vtable layout for
        /// this interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        Field Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// IFinancePeriod, IFinancePeriodParams, IFinancialYear and IFinancialYearParams each map
    /// DispIds 1 to 5 to the same five XML members. FromXMLFile and FromXMLString return nothing,
    /// so any effect lands on the object they are called on.
    /// </summary>
    [ComImport, Guid("39DAE3AB-708D-4123-BC50-CC57F05D734E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinancePeriod
    {
        [DispId(1)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    [ComImport, Guid("DA6203BB-DE30-4AC7-9567-5822C3463335"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinancePeriodParams
    {
        [DispId(1)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The collection pairs DISPID_NEWENUM enumeration with a default Item at DispId 0. Add at
    /// DispId 2 returns a FinancePeriod wrapper.
    /// </summary>
    [ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4CA3F302-7EC4-4514-9F07-CB688C56A2ED")]
    public interface IFinancePeriods : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancePeriod Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancePeriod Add();
        [DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }

    [ComImport, Guid("C29BB9BD-1EC7-4427-A484-E79EC58F7224"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinancialYear
    {
        [DispId(1)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    [ComImport, Guid("83C6551A-5E1D-4651-8272-88BA8B56E728"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinancialYearParams
    {
        [DispId(1)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// This collection keeps the same layout as IFinancePeriods, but Item and Add return
    /// FinancialYearParams objects.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("9306DAC4-5FDE-4695-AF50-96349ABA5F74")]
    public interface IFinancialYearsParams : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        FinancialYearParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinancialYearParams Add();
        /// <summary>
        /// ToXMLFile takes a file name as a BSTR, while ToXMLString returns the XML as text. Both
        /// go through the server, so any file access happens in its process.
        /// </summary>
        [DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
