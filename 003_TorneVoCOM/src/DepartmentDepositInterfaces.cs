/*
 * Declares managed views of COM interfaces so .NET code can call a COM component through runtime
 * callable wrappers; nothing here implements them. Each interface carries a GUID that must equal
 * the component's interface identifier, because casts on a wrapper become QueryInterface calls for
 * that GUID. Most interfaces share five members whose signatures pass or return BSTR text, named
 * for XML files, strings and a schema. Two service interfaces exchange other interop objects as
 * interface or IDispatch pointers. Two collection interfaces add indexing and enumeration, so
 * script-style callers and C# foreach loops both work.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// ComImport marks the type as defined by COM, so the runtime builds a wrapper instead of
    /// expecting a managed class. The value 4160 combines TypeLibTypeFlags.FDual and FDispatchable,
    /// so calls can go through the vtable or through IDispatch. Vtable calls follow declaration
    /// order, not DispId, so reordering or inserting members here sends calls to the wrong slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B1A73299-4DBC-4ABC-AEA0-B4623606312C")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IDefaultElementsforCR
    {
        /// <summary>
        /// In plus BStr marshals the managed string as a BSTR passed into the call only; nothing
        /// the callee writes is copied back. Because PreserveSig is not set, a failing HRESULT
        /// surfaces as a managed exception instead of a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR the callee returns is copied into a managed string, and the interop layer
        /// releases the native buffer afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        /// <summary>
        /// Uses the same return marshalling as ToXMLString; the schema text arrives as an ordinary
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        /// <summary>
        /// The file name goes across as a BSTR; whether the file exists or can be read is judged on
        /// the COM side, and any failure arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the text itself rather than a path, with the same In-only BSTR marshalling as
        /// FromXMLFile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Has the same five members and DispIds as IDefaultElementsforCR but a different GUID, so a
    /// wrapper that supports one does not imply support for the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("29440C36-6092-4FD1-A081-9DF1F78706AD")]
    public interface IDefaultElementsforCRParams
    {
        /// <summary>
        /// The DispIds 1 to 5 follow the same order as the vtable slots, which keeps late-bound and
        /// early-bound calls aligned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Service interface that hands out and accepts other interop objects rather than text.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("015BB132-6DD6-4500-8678-9B9A85792621")]
    public interface IDefaultElementsforCRService
    {
        /// <summary>
        /// The return is marshalled as an IDispatch pointer and surfaces as a plain object; callers
        /// must cast it, and a cast to an interface the object lacks throws InvalidCastException.
        /// The enum argument is passed by value with no range check on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.In()] DefaultElementsforCRServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Returns an untyped dispatch object like GetDataInterface, but receives its input as a
        /// BSTR file name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Same as the file variant, except the XML text itself is passed as the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// DispIds jump from 3 to 10; late binding only needs them to be unique, so the gap has no
        /// effect. The argument and result cross as COM interface pointers, and the runtime wraps
        /// the result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DefaultElementsforCR Get([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DefaultElementsforCRParams pIDefaultElementsforCRParams);
        
        /// <summary>
        /// Takes the element object and returns a params object, the reverse pairing of Get.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DefaultElementsforCRParams Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DefaultElementsforCR pIDefaultElementsforCR);
    }
    
    /// <summary>
    /// Has only two members and none of the XML-shaped methods shared by the other interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("C0AFB20E-F739-4062-9437-C288CBB060D2")]
    public interface IDefaultPTICodes
    {
        /// <summary>
        /// Takes no arguments and returns nothing; any error is reported only through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void Add();
        
        /// <summary>
        /// LineNum is marshalled as a 32-bit integer by value, and no range is enforced on this
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// Same five-member text layout and DispIds as the other element interfaces, under its own
    /// GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("90E9CFE3-0440-4E26-B8E7-975A9A4638B4")]
    public interface IDefaultReportParams
    {
        /// <summary>
        /// File name passed as an In-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Same five-member layout; the service interface below takes and returns Department, which is
    /// bound to this shape.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B4CCEAAF-2511-4E3A-916F-8F0F7B6479C5")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IDepartment
    {
        /// <summary>
        /// As in every five-member interface here, a failed call raises an exception and no status
        /// is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Same layout again; DepartmentParams values are what AddDepartment returns and what
    /// GetDepartment and DeleteDepartment take.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("99E84704-3E04-40DD-BE1D-854068378E3A")]
    public interface IDepartmentParams
    {
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// DefaultMember names Item as the default member; together with Item's DispId 0, this lets
    /// late-bound callers index the collection directly. Inheriting IEnumerable lets C# iterate the
    /// wrapper with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("A7A2DCAC-BFE4-4CAA-B5D0-A337C4783C60")]
    public interface IDepartmentsParams : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the IEnumVARIANT
        /// the component returns as a managed IEnumerator, and TypeLibFunc value 1 (FRestricted)
        /// hides the member from type-library browsers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The index is marshalled as a VARIANT, so numbers or strings can be passed; which kinds
        /// are accepted and what happens on an out-of-range index are decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepartmentParams Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments and returns a DepartmentParams interface pointer, wrapped by the
        /// runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepartmentParams Add();
        
        /// <summary>
        /// Unlike the element interfaces, this collection has output members only, at DispIds 3 to
        /// 5, and offers no way to load from XML.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returned BSTR is copied into a managed string as in the element interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        /// <summary>
        /// Last vtable slot; members added later must go after it to keep earlier slots unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Service interface for departments, combining the generic data-interface getters with add,
    /// update, delete, get and list operations.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C842A9F9-CB16-4E6A-A1DB-7D8964889C74")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IDepartmentsService
    {
        /// <summary>
        /// Returns an IDispatch object that callers must cast; the enum argument chooses which
        /// interface is requested.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.In()] DepartmentsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// File-based variant of GetDataInterface with the same untyped result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// String-based variant; the XML text is passed as the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes a Department interface pointer and returns a DepartmentParams pointer, which is
        /// the form UpdateDepartment's siblings GetDepartment and DeleteDepartment accept.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepartmentParams AddDepartment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Department pIDepartment);
        
        /// <summary>
        /// Takes the full Department object rather than a params object, unlike GetDepartment and
        /// DeleteDepartment.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        void UpdateDepartment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Department pIDepartment);
        
        /// <summary>
        /// Takes a DepartmentParams pointer; whether a missing match raises an error is left to the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        void DeleteDepartment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DepartmentParams pIDepartmentParams);
        
        /// <summary>
        /// Maps a DepartmentParams pointer back to a Department pointer, the reverse of
        /// AddDepartment.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Department GetDepartment([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DepartmentParams pIDepartmentParams);
        
        /// <summary>
        /// Returns the indexable, enumerable DepartmentsParams collection, so results can be walked
        /// with foreach or read through Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepartmentsParams GetDepartmentList();
    }
    
    /// <summary>
    /// Same five-member text layout as IDepartment, under its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("29A116DF-AE12-4A45-A5F0-3436E170B26B")]
    public interface IDeposit
    {
        /// <summary>
        /// The file name goes across as an In-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Same layout; DepositParams is the element type returned by IDepositsParams.Item and Add.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("163F1DF1-B468-4E1D-BEA3-0BAEE94C6733")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IDepositParams
    {
        /// <summary>
        /// DispId 1 through 5 match the vtable order, as in the other element interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Mirrors IDepartmentsParams member for member, with DepositParams in place of
    /// DepartmentParams and its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("3FFD991B-9010-4832-89C6-903CBB33AD7D")]
    public interface IDepositsParams : System.Collections.IEnumerable
    {
        /// <summary>
        /// New-enumerator member: IEnumVARIANT is wrapped as IEnumerator and hidden from browsers
        /// through FRestricted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The VARIANT index is interpreted by the component; no bounds are checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepositParams Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns a DepositParams pointer and takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DepositParams Add();
        
        /// <summary>
        /// Output-only XML members start at DispId 3, as in the department collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR result is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        /// <summary>
        /// Final slot of the deposit collection vtable; new members belong after it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
