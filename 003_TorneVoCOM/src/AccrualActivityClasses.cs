/*
 * Declares managed wrappers through which .NET code creates and calls COM classes. Each class
 * marked ComImport has no managed method bodies; every extern method call is forwarded by the
 * runtime to the COM object whose class id is the Guid on that class. The collection classes offer
 * enumeration, lookup by a VARIANT index, Add, and XML export. The two service classes take and
 * return those record, params and collection objects. ActivityClass and ActivityCheckInClass also
 * read themselves back from XML. Strings cross the boundary as BSTRs, indexes as VARIANTs and
 * objects as interface pointers wrapped in runtime callable wrappers; two of the four enums are
 * the argument type of a service's GetDataInterface.
 */
namespace TorneVoCOM {
    /// <summary>
    /// With ComImport, creating this class with new asks COM to create the object registered under
    /// the Guid below, and the runtime builds a wrapper around it. TypeLibType 2 is the FCanCreate
    /// flag, so the type is marked as creatable. ClassInterface 0 is ClassInterfaceType.None, so
    /// only the listed interfaces are exposed. DefaultMember("Item") makes Item the default member,
    /// so languages that honour it can call it through indexer syntax.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("03B794A4-682F-46BD-B17D-5373BEADF08D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class AccrualTypesClass : IAccrualTypes, AccrualTypes, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM new-enumerator id. The custom marshaler turns the IEnumVARIANT the
        /// COM object returns into an IEnumerator, which lets foreach iterate the collection.
        /// TypeLibFunc 1 is FRestricted, which hides the member from typical scripting clients. The
        /// object returned for each element is typed only as object, so code must cast it before
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is the default-value id, which pairs with the DefaultMember attribute on the
        /// class. vtIndex is marshalled as a VARIANT, so an int or a string both reach the COM side
        /// unchanged. Which kinds of key it accepts, and what happens when a key is missing, is
        /// decided by the COM object. A failing HRESULT from the COM side surfaces as an exception
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualType Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments and returns an interface pointer, so the new element comes back ready
        /// to have its properties set through the wrapper. Whether it is already counted in the
        /// collection at that point is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualType Add();
        
        /// <summary>
        /// The file name goes across as a BSTR and is passed in only. Any file-system errors are
        /// reported by the COM object as a failure HRESULT, which the runtime raises as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and then released by the marshaler, so
        /// callers own an ordinary string with no native memory to free.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema text as a BSTR converted to a managed string. It can be used to check
        /// output from ToXMLString or ToXMLFile before it is fed back through a service's XML
        /// loaders.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// Mirrors AccrualTypesClass in attributes and members. The only difference is its element
    /// type: AccrualTypeParams instead of AccrualType. The service's GetAccrualTypeList returns
    /// this collection, and DeleteAccrualType and GetAccrualType take its elements.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("6437CFC6-20AE-456A-8CD1-0F98D6F2CAF9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class AccrualTypesParamsClass : IAccrualTypesParams, AccrualTypesParams, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same enumerator bridge as in AccrualTypesClass: DispId -4 plus the
        /// IEnumVARIANT-to-IEnumerator marshaler make foreach work over the params entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Default member (DispId 0); the VARIANT index lets callers pass either a position or a
        /// key, with the COM object choosing how to interpret it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualTypeParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns a new params element as an interface pointer. A caller can fill it in and then
        /// pass it to DeleteAccrualType or GetAccrualType on the service.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualTypeParams Add();
        
        /// <summary>
        /// Writes the params collection as XML to the named file; the name is passed in only, as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the params collection serialized as XML. The BSTR is released after being copied
        /// into the managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Schema text for the params collection, with the same marshalling as ToXMLString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// The service entry point for accrual types. Its methods accept and return the AccrualType,
    /// AccrualTypeParams and AccrualTypesParams objects declared by the neighbouring classes. There
    /// is no DefaultMember and no enumerator, so it is not a collection. DispIds 1 to 3 are the
    /// data-interface factories; 10 to 14 are the add, update, delete, get and list operations.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("99A581A7-0EC0-41CB-A273-D205125DB608")]
    public class AccrualTypesServiceClass : IAccrualTypesService, AccrualTypesService {
        
        /// <summary>
        /// The enum goes across as its underlying 32-bit integer. The result is declared as
        /// IDispatch and so arrives as a plain object; callers must cast it to the interface they
        /// need before calling members. Passing an int outside the declared enum values compiles
        /// after a cast, and what then happens is left to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] AccrualTypesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Builds a data object from the XML in the named file. Like GetDataInterface, the result
        /// is an untyped IDispatch object that needs a cast. Malformed XML or a missing file comes
        /// back as a failure HRESULT, which the runtime raises as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Same as GetDataInterfaceFromXMLFile, but the XML is passed directly as a BSTR. Text
        /// produced by a data object's ToXMLString can be fed back through here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes an AccrualType interface pointer and returns an AccrualTypeParams. That returned
        /// object is the type the delete and get methods expect, so a caller can keep it and use it
        /// to address the same record later.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualTypeParams AddAccrualType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AccrualType pIAccrualType);
        
        /// <summary>
        /// Returns nothing. Any change the COM side makes is visible only through the passed object
        /// or a later GetAccrualType call; rejections arrive as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateAccrualType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AccrualType pIAccrualType);
        
        /// <summary>
        /// Takes the params form rather than the full AccrualType, matching what AddAccrualType
        /// returns and what GetAccrualTypeList enumerates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAccrualType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AccrualTypeParams pIAccrualTypeParams);
        
        /// <summary>
        /// Given an AccrualTypeParams, returns a full AccrualType interface. This is the usual
        /// second step after picking an entry from GetAccrualTypeList.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualType GetAccrualType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AccrualTypeParams pIAccrualTypeParams);
        
        /// <summary>
        /// Returns an AccrualTypesParams collection. It can be enumerated with foreach or indexed
        /// through its default Item member, and each element can be passed to GetAccrualType or
        /// DeleteAccrualType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern AccrualTypesParams GetAccrualTypeList();
    }
    
    /// <summary>
    /// This enum is the parameter type of AccrualTypesServiceClass.GetDataInterface. The Guid
    /// attribute identifies the enum to COM; the values marshal as plain integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("126489A2-CEFC-4CA1-8CBD-269FDD89F0D9")]
    public enum AccrualTypesServiceDataInterfaces {
        
        /// <summary>
        /// Value 0. The integer, not the name, is what crosses to COM, so renumbering any member
        /// changes what the COM side receives.
        /// </summary>
        atsAccrualType = 0,
        
        /// <summary>
        /// Value 1; existing callers that pass the raw number depend on this exact value.
        /// </summary>
        atsAccrualTypesParams = 1,
        
        /// <summary>
        /// Value 2, the last member; integers above this have no name in this enum.
        /// </summary>
        atsAccrualTypeParams = 2,
    }
    
    /// <summary>
    /// The only class here with no XML members: it declares just two methods. SetCurrentLine
    /// (DispId 6) and Add (DispId 7) both return void, so any state they change stays inside the
    /// COM object. Any ordering between the two calls is enforced there, not here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("81735331-E9E5-4A93-9772-BA20A8027E7A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class AcctSegmnt_CategoriesClass : IAcctSegmnt_Categories, AcctSegmnt_Categories {
        
        /// <summary>
        /// Takes a plain 32-bit integer, passed by value with no MarshalAs override. Whether
        /// numbering starts at 0 or 1, and how an out-of-range value is handled, is decided by the
        /// COM object; a failing HRESULT raises an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentLine(int LineNum);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so whatever it creates can only be reached
        /// through other members of the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add();
    }
    
    /// <summary>
    /// Integer codes 0 to 3 with no flags semantics (the values are consecutive, not powers of
    /// two), so they should not be combined with bitwise OR.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B1F12E55-259D-4D75-9911-4EC25895BE34")]
    public enum AcquisitionPeriodControlEnum {
        
        /// <summary>
        /// Value 0, the default for a field of this enum type that is never assigned.
        /// </summary>
        apcProRataTemporis = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        apcFirstYearConvention = 1,
        
        /// <summary>
        /// Value 2.
        /// </summary>
        apcHalfYear = 2,
        
        /// <summary>
        /// Value 3, the highest member.
        /// </summary>
        apcFullYear = 3,
    }
    
    /// <summary>
    /// Three consecutive integer codes starting at 0. As with the other enums, the Guid attribute
    /// is for COM type identity and the values marshal as 32-bit integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CE0314A1-6B33-46C8-9567-E6DE6BBCE634")]
    public enum AcquisitionProRataTypeEnum {
        
        /// <summary>
        /// Value 0, and so the value any uninitialized variable of this type holds.
        /// </summary>
        aprtExactlyDailyBase = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        aprtFirstDayOfCurrentPeriod = 1,
        
        /// <summary>
        /// Value 2, the highest member.
        /// </summary>
        aprtFirstDayOfNextPeriod = 2,
    }
    
    /// <summary>
    /// A collection of ActivityParams with the same shape as the accrual collections: enumeration,
    /// default Item, Add and XML export. ActivitiesServiceClass returns it from GetActivityList and
    /// GetListByAttendUser.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0274D5B9-311A-4D13-A665-E981B9E43491")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class ActivitiesParamsClass : IActivitiesParams, ActivitiesParams, System.Collections.IEnumerable {
        
        /// <summary>
        /// Bridges the COM enumerator to IEnumerator through the custom marshaler, so foreach walks
        /// the ActivityParams entries. DispId -4 is the id COM clients query for enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Default member by DispId 0. vtIndex travels as a VARIANT, so both numeric and string
        /// keys reach the COM object, which decides how to resolve them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns a new ActivityParams element as an interface pointer; it is typed, so no cast is
        /// needed, unlike the results of the service's GetDataInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityParams Add();
        
        /// <summary>
        /// Writes the collection's XML to the named file; the file name is a BSTR marshalled in
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the collection as an XML string, copied from the BSTR into managed memory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for this collection's serialized form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// The service entry point for activities. It follows the accrual service's layout: DispIds 1
    /// to 3 are factories, 10 to 14 are add, update, delete, get and list. It adds DispIds 15 to
    /// 19, which take or return the instance-related params objects and a user-filtered list.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("6C40800B-AFDB-4B88-947B-128F32F24EC9")]
    public class ActivitiesServiceClass : IActivitiesService, ActivitiesService {
        
        /// <summary>
        /// Takes an ActivitiesServiceDataInterfaces value as a 32-bit integer and returns an
        /// untyped IDispatch object. Callers must cast it to the interface they need; a wrong cast
        /// fails at the cast, not inside this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] ActivitiesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Loads a data object from an XML file. Errors while reading or parsing come back as a
        /// failure HRESULT, which is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads a data object from an XML string. Output from any ToXMLString in this file has the
        /// right type to pass here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes an Activity and returns an ActivityParams. That result has the type DeleteActivity
        /// and GetActivity expect, so callers can keep it to address the added record.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityParams AddActivity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Activity pIActivity);
        
        /// <summary>
        /// Returns void; the caller learns of a rejection only through the exception the runtime
        /// raises for a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateActivity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Activity pIActivity);
        
        /// <summary>
        /// Takes the params form, matching the elements returned by GetActivityList and
        /// AddActivity.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteActivity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ActivityParams pIActivityParams);
        
        /// <summary>
        /// Expands an ActivityParams into a full Activity interface; it is typically used on
        /// entries taken from GetActivityList.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Activity GetActivity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ActivityParams pIActivityParams);
        
        /// <summary>
        /// Returns an ActivitiesParams collection that supports foreach and indexing through Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivitiesParams GetActivityList();
        
        /// <summary>
        /// Takes an ActivityInstanceParams rather than an ActivityParams and returns a full
        /// Activity interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Activity GetSingleInstanceFromSeries([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ActivityInstanceParams pIActivityInstanceParams);
        
        /// <summary>
        /// Takes an Activity and returns an ActivityParams, unlike UpdateActivity, which returns
        /// nothing. Callers that need to address the result afterwards should use the returned
        /// params.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityParams UpdateSingleInstanceInSeries([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Activity pIActivity);
        
        /// <summary>
        /// Takes the same ActivityInstanceParams type as GetSingleInstanceFromSeries and returns
        /// nothing; failures come back as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSingleInstanceFromSeries([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ActivityInstanceParams pIActivityInstanceParams);
        
        /// <summary>
        /// Takes an ActivityInstancesListParams and returns an ActivityInstancesParams. How many
        /// entries come back is decided by the COM object from the passed params object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityInstancesParams GetTopNActivityInstances([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ActivityInstancesListParams pActivityInstancesListParams);
        
        /// <summary>
        /// Takes a full Activity, not a params object, and returns an ActivitiesParams collection
        /// like GetActivityList. That collection's elements can then be passed to GetActivity.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivitiesParams GetListByAttendUser([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Activity pIActivity);
    }
    
    /// <summary>
    /// This enum is the parameter type of ActivitiesServiceClass.GetDataInterface. Its six values,
    /// 0 to 5, cross to COM as plain integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4037041E-62DC-4A45-91C3-03799E068F8D")]
    public enum ActivitiesServiceDataInterfaces {
        
        /// <summary>
        /// Value 0; renumbering would change which object the COM side receives a request for.
        /// </summary>
        asActivity = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        asActivitiesParams = 1,
        
        /// <summary>
        /// Value 2.
        /// </summary>
        asActivityParams = 2,
        
        /// <summary>
        /// Value 3.
        /// </summary>
        asActivityInstancesParams = 3,
        
        /// <summary>
        /// Value 4.
        /// </summary>
        asActivityInstanceParams = 4,
        
        /// <summary>
        /// Value 5, the highest member.
        /// </summary>
        asActivityInstancesListParams = 5,
    }
    
    /// <summary>
    /// A single record with both directions of XML: ToXMLFile, ToXMLString and GetXMLSchema write
    /// it out, and FromXMLFile and FromXMLString load it. Its DispIds run 1 to 5 because, having no
    /// enumerator or Item, it does not reserve 0 or -4. ActivityCheckInCollectionClass returns
    /// instances of it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("E92A9F17-0B43-4A55-83C3-EBA3C4AA323F")]
    public class ActivityCheckInClass : IActivityCheckIn, ActivityCheckIn {
        
        /// <summary>
        /// Writes this record's XML to the named file; the name is passed in only, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns this record as XML. The string can later be loaded back with FromXMLString on
        /// another instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema that ToXMLString output and FromXMLString input follow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Fills this object from the XML in the named file and returns nothing, so the loaded
        /// values are read back through the object itself. Bad input surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Fills this object from an XML string; text produced by ToXMLString has the matching
        /// type. A parse failure is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// A collection of ActivityCheckIn objects, with the same layout as the other collections:
    /// new-enumerator, default Item, Add and XML export. Unlike the params collections, its
    /// elements are full records that can load and save their own XML.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("E71AC779-8128-4A1F-A468-A81C6678D07D")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class ActivityCheckInCollectionClass : IActivityCheckInCollection, ActivityCheckInCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// The custom marshaler converts the COM enumerator into IEnumerator so foreach yields each
        /// check-in. TypeLibFunc 1 hides this member from typical scripting clients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Default member at DispId 0. The VARIANT index is interpreted by the COM object, and a
        /// missing entry is reported as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityCheckIn Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns a new ActivityCheckIn interface. Its FromXMLString or FromXMLFile can be used to
        /// fill it right after it is added.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ActivityCheckIn Add();
        
        /// <summary>
        /// Writes the whole collection's XML to the named file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the whole collection as one XML string, copied out of the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema for the collection's XML.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// The Activity record that ActivitiesServiceClass takes and returns. Besides the service
    /// calls, it can be saved and loaded on its own through its five XML methods, DispIds 1 to 5.
    /// An Activity loaded with FromXMLString can then be passed to AddActivity or UpdateActivity.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5EC86D5B-840B-4676-8D5B-6154AD738D09")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class ActivityClass : IActivity, Activity {
        
        /// <summary>
        /// Writes this activity's XML to the named file; the name goes across as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns this activity as XML; the same text can be given to the service's
        /// GetDataInterfaceFromXMLString or to FromXMLString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema for this activity's XML form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Replaces this object's contents with the XML read from the named file; errors surface as
        /// exceptions because the method returns void.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Replaces this object's contents with the given XML string; malformed input is reported
        /// through a failing HRESULT that the runtime raises as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
