/*
 * Declares managed wrappers that let .NET code create and call COM objects through interop. Each
 * class is marked ComImport with a CLSID, so `new` asks COM to create that object. Each extern
 * method has no managed body; the runtime routes the call to the matching COM method. The types
 * connect through their signatures: the service classes take and return the entity, parameter and
 * list objects declared beside them, and the list's items have the same type that the service
 * lookup accepts. Strings cross as BSTRs, and interface results come back as runtime callable
 * wrappers around the COM objects.
 */
namespace TorneVoCOM
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The wrapper class for the COM class DeductionTaxHierarchies.
    /// </summary>
    [ComImport()]
    [Guid("57DED1E0-70C3-46C1-97BC-69B0F683D66C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DeductionTaxHierarchiesClass : IDeductionTaxHierarchies, DeductionTaxHierarchies
    {
        /// <summary>
        /// DispId(1) is the number an IDispatch caller uses to invoke this method by ID rather than
        /// by name. InternalCall with MethodCodeType.Runtime means the runtime supplies the call
        /// into COM, so there is no C# body to edit. The file name goes out as a BSTR and nothing
        /// is written back.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// [In] plus [Out] on a ref BSTR sends the caller's string and copies back whatever the COM
        /// method leaves in it, so the variable may hold a different string after the call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SaveXML([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string; a null BSTR arrives as null.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        
        /// <summary>
        /// With no MarshalAs, the bool result uses the COM interop default, a VARIANT_BOOL, where
        /// any nonzero value becomes true. The key is passed by value as a 32-bit int.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool GetByKey([In()] int lAbsEntry);
        
        /// <summary>
        /// The COM method's 32-bit result is handed back unchanged; no managed code looks at it on
        /// the way.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Add();
        
        /// <summary>
        /// The IDs jump from 3 to 6 and continue to 8, so they are the COM type's own numbers, not
        /// positions in this class.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Update();
    }

    /// <summary>
    /// The wrapper class for the COM class DeductionTaxHierarchies_Lines.
    /// </summary>
    [ComImport()]
    [Guid("20C0F904-66E3-4784-965E-65FC991D8FE8")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DeductionTaxHierarchies_LinesClass : IDeductionTaxHierarchies_Lines, DeductionTaxHierarchies_Lines
    {
        /// <summary>
        /// These methods do not set PreserveSig, so a failing HRESULT becomes a managed exception;
        /// a void method reports failure only by throwing.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add();
        
        /// <summary>
        /// LineNum crosses as a plain 32-bit int with no managed range check, so an out-of-range
        /// number is left to the COM object to handle.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    /// <summary>
    /// The wrapper class for the COM class DeductionTaxSubGroup.
    /// </summary>
    [ComImport()]
    [Guid("FEC7996F-BF4C-4850-9576-FF3B3AF66851")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DeductionTaxSubGroupClass : IDeductionTaxSubGroup, DeductionTaxSubGroup
    {
        /// <summary>
        /// The path is sent as a one-way BSTR. Success is silent, and failure shows up as an
        /// exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The result is a fresh managed copy of the BSTR, so changing it does not affect the COM
        /// object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// The schema text is returned the same way as ToXMLString, as a managed copy of a BSTR.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// The argument here is a file path, whereas FromXMLString takes the XML text itself; both
        /// are [In] only.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The whole XML document travels in one BSTR argument, and nothing is returned.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The wrapper class for the COM class DeductionTaxSubGroupParams.
    /// </summary>
    [ComImport()]
    [Guid("975B187C-4395-4FE4-ABEB-B347B279215B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DeductionTaxSubGroupParamsClass : IDeductionTaxSubGroupParams, DeductionTaxSubGroupParams
    {
        /// <summary>
        /// The parameter class has the same five XML members and IDs 1 to 5 as the entity class
        /// above, but a different CLSID, so the two are not interchangeable at the COM level.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The result is returned as a managed string copied from the COM side's BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Like the other getters, this takes no arguments and returns BSTR text.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// The file name is marshaled as a BSTR and read only by the COM side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML content is passed inline rather than by path.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The wrapper class for the COM class DeductionTaxSubGroupsParams.
    /// </summary>
    [ComImport()]
    [Guid("AF74F44A-F8C1-4A3E-B390-01D61430ED8A")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    public class DeductionTaxSubGroupsParamsClass : IDeductionTaxSubGroupsParams, DeductionTaxSubGroupsParams, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and TypeLibFunc flag 1 is FRestricted, which
        /// hides the member from type-library browsers. The custom marshaler wraps the COM
        /// IEnumVARIANT as an IEnumerator, which is what lets the class implement IEnumerable and
        /// work in foreach.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, and together with DefaultMember("Item") it makes Item the
        /// default member. vtIndex is marshaled as a VARIANT, so any boxed value can be passed; the
        /// index kinds the COM object accepts are not visible here.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeductionTaxSubGroupParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments and returns a DeductionTaxSubGroupParams reference, the same type
        /// that Item yields.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeductionTaxSubGroupParams Add();
        
        /// <summary>
        /// Unlike the single-item classes, this collection offers only the outbound XML methods and
        /// the schema getter, with no FromXML pair.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The result is a managed copy of the BSTR built on the COM side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// The last member of the collection, at dispatch ID 5; IDs 0, -4 and 2 to 5 are the ones
        /// this class uses.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// The wrapper class for the COM class DeductionTaxSubGroupsService.
    /// </summary>
    [ComImport()]
    [Guid("F63CDC3F-A87E-4BEF-99DD-8F1540BD524D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DeductionTaxSubGroupsServiceClass : IDeductionTaxSubGroupsService, DeductionTaxSubGroupsService
    {
        /// <summary>
        /// The enum argument crosses as its integer value. The result is typed only as an IDispatch
        /// object, so callers must cast it to the type they expect.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In()] DeductionTaxSubGroupsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// The return type is an untyped IDispatch object like GetDataInterface's, but it is built
        /// from the file path given.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The same as the file variant, except that the XML text itself is passed in one BSTR.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes a DeductionTaxSubGroup and returns a DeductionTaxSubGroupParams, which is the
        /// parameter type GetDeductionTaxSubGroup accepts, so Add's result can be passed back to
        /// fetch the item.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeductionTaxSubGroupParams AddDeductionTaxSubGroup([In()] [MarshalAs(UnmanagedType.Interface)] DeductionTaxSubGroup pIDeductionTaxSubGroup);
        
        /// <summary>
        /// The entity goes in as an interface pointer with no result. Success is silent and failure
        /// throws.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void UpdateDeductionTaxSubGroup([In()] [MarshalAs(UnmanagedType.Interface)] DeductionTaxSubGroup pIDeductionTaxSubGroup);
        
        /// <summary>
        /// The lookup direction: it takes a DeductionTaxSubGroupParams and returns the matching
        /// DeductionTaxSubGroup wrapper.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeductionTaxSubGroup GetDeductionTaxSubGroup([In()] [MarshalAs(UnmanagedType.Interface)] DeductionTaxSubGroupParams pIDeductionTaxSubGroupParams);
        
        /// <summary>
        /// Returns the enumerable collection; each item it yields is a DeductionTaxSubGroupParams
        /// that can go straight into GetDeductionTaxSubGroup.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeductionTaxSubGroupsParams GetDeductionTaxSubGroupList();
    }

    /// <summary>
    /// The wrapper enum for the COM enum DeductionTaxSubGroupsServiceDataInterfaces
    /// </summary>
    [Guid("751931FD-5BE9-46DE-AF35-AF70DFA6E300")]
    public enum DeductionTaxSubGroupsServiceDataInterfaces
    {
        /// <summary>
        /// The enum values cross to COM as plain integers, so each member must keep its number.
        /// Renaming a member is harmless, but renumbering changes what the COM side receives.
        /// </summary>
        dtsgsDeductionTaxSubGroup = 0,
        
        /// <summary>
        /// Value 1 here goes with the plural params type, whereas in the DefaultElementsforCR enum
        /// value 1 goes with its params type.
        /// </summary>
        dtsgsDeductionTaxSubGroupsParams = 1,
        
        /// <summary>
        /// Value 2 is the last code in this enum; DefaultElementsforCRServiceDataInterfaces has no
        /// value 2.
        /// </summary>
        dtsgsDeductionTaxSubGroupParams = 2,
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultCreditCards.
    /// </summary>
    [ComImport()]
    [Guid("BE8AA2E1-EFFD-4AD5-AC95-47CB1C20BA57")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultCreditCardsClass : IDefaultCreditCards, DefaultCreditCards
    {
        /// <summary>
        /// The credit-card class has only Add and SetCurrentLine, with the same IDs and signatures
        /// as the DeductionTaxHierarchies_Lines wrapper.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add();
        
        /// <summary>
        /// The line number is passed by value, unchecked on the managed side.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultDocuments.
    /// </summary>
    [ComImport()]
    [Guid("84920F8B-AB22-4ecf-997E-DDEDEDA235B3")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultDocumentsClass : IDefaultDocuments, DefaultDocuments
    {
        /// <summary>
        /// The same two-method shape again, under its own CLSID.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add();
        
        /// <summary>
        /// This also takes a 32-bit line number with no managed check.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultElectronicSeriesParams.
    /// </summary>
    [ComImport()]
    [Guid("D5F33B11-D467-4234-AE58-63E6D70E6E26")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultElectronicSeriesParamsClass : IDefaultElectronicSeriesParams, DefaultElectronicSeriesParams
    {
        /// <summary>
        /// The class has the same XML member set as the other Params wrappers, with IDs 1 to 5.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns a managed string copied from the BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// The schema comes back as BSTR text.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// The path is sent one way to the COM object.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML text is sent one way; nothing is returned.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultElementsforCR.
    /// </summary>
    [ComImport()]
    [Guid("426AC247-2A4B-4892-9700-E2BDAC69546C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultElementsforCRClass : IDefaultElementsforCR, DefaultElementsforCR
    {
        /// <summary>
        /// The entity half of the DefaultElementsforCR trio, which the service below both accepts
        /// and returns.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML text is copied out as a managed string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// The schema string is produced by the COM object.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// The file path is read on the COM side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML is supplied inline as a single BSTR.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultElementsforCRParams.
    /// </summary>
    [ComImport()]
    [Guid("B4332F9C-67C1-49A6-B0CC-F873C703B354")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultElementsforCRParamsClass : IDefaultElementsforCRParams, DefaultElementsforCRParams
    {
        /// <summary>
        /// This type is the one the service's Add returns and its Get accepts.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns a BSTR converted to a managed string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// The schema getter takes no arguments.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// The file name goes in as an [In] BSTR.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Inline XML, [In] only.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultElementsforCRService.
    /// </summary>
    [ComImport()]
    [Guid("B873EF54-74AC-4F25-A02F-4D240BF68891")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultElementsforCRServiceClass : IDefaultElementsforCRService, DefaultElementsforCRService
    {
        /// <summary>
        /// The enum crosses as an integer, and the IDispatch result must be cast by the caller.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In()] DefaultElementsforCRServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Builds the returned object from an XML file path.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Builds it from an XML string instead.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes a params object and returns the matching DefaultElementsforCR, mirroring
        /// GetDeductionTaxSubGroup under a shorter name.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DefaultElementsforCR Get([In()] [MarshalAs(UnmanagedType.Interface)] DefaultElementsforCRParams pIDefaultElementsforCRParams);
        
        /// <summary>
        /// Takes the entity and returns its params object, which can then be passed to Get.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DefaultElementsforCRParams Add([In()] [MarshalAs(UnmanagedType.Interface)] DefaultElementsforCR pIDefaultElementsforCR);
    }

    /// <summary>
    /// The wrapper enum for the COM enum DefaultElementsforCRServiceDataInterfaces
    /// </summary>
    [Guid("25470FC1-5D93-4BEC-8DCB-411E959F92F9")]
    public enum DefaultElementsforCRServiceDataInterfaces
    {
        /// <summary>
        /// Value 0 maps to the entity, matching the dtsgs enum's use of 0.
        /// </summary>
        pdsDefaultElementsforCR = 0,
        
        /// <summary>
        /// Value 1 is this enum's last code; only 0 and 1 are defined.
        /// </summary>
        pdsDefaultElementsforCRParams = 1,
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultPTICodes.
    /// </summary>
    [ComImport()]
    [Guid("4BA03EE0-16DE-4168-BFF3-5CE74028E12E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultPTICodesClass : IDefaultPTICodes, DefaultPTICodes
    {
        /// <summary>
        /// The PTI codes class repeats the Add and SetCurrentLine pair at IDs 1 and 2.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add();
        
        /// <summary>
        /// The line number is passed straight through to COM.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    /// <summary>
    /// The wrapper class for the COM class DefaultReportParams.
    /// </summary>
    [ComImport()]
    [Guid("A67C6121-4F92-41C5-9517-38E9D760A0C0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DefaultReportParamsClass : IDefaultReportParams, DefaultReportParams
    {
        /// <summary>
        /// The last wrapper in the file, with the same XML member set and IDs as the other Params
        /// classes.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The result is copied from a BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema text.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads from the given path on the COM side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads from XML text; failure surfaces as an exception.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
