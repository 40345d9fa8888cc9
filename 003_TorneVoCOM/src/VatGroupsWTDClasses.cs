namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;
    
    
    /// <summary>
    ///ValueMappingServiceClass provides access to the ValueMappingService interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("D9D3D2DB-206D-4166-9434-A51577F2A0AD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ValueMappingServiceClass : IValueMappingService, ValueMappingService {
        
        /// <summary>
        /// The result is an IDispatch pointer surfaced as a plain object, so callers cast it or
        /// call it late-bound. The requested kind travels as the enum's underlying integer; for
        /// example, vmsVM_ThirdPartyValuesData is sent as 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(((int)(1)))]
        public virtual extern object GetDataInterface([In] ValueMappingServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Gives the same kind of IDispatch result as GetDataInterface, but the object is built
        /// from XML read at the given path. The path is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(((int)(2)))]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Counterpart of the file loader that takes the XML text itself as a BSTR instead of a
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(((int)(3)))]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Both the argument and the result cross as COM interface pointers, and the returned
        /// object is wrapped in a runtime callable wrapper. Because PreserveSig is not set, a
        /// failing HRESULT from the COM side surfaces as an exception rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(10)))]
        public virtual extern VM_B1ValuesData GetVMObject([In()] [MarshalAs(UnmanagedType.Interface)] ValueMappingParams pIValueMappingParams);
        
        /// <summary>
        /// Takes a data object and returns a ValueMappingParams, which is the parameter type
        /// GetVMObject and RemoveVMObject accept. The output of this call can therefore be passed
        /// straight to those two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(11)))]
        public virtual extern ValueMappingParams AddVMObject([In()] [MarshalAs(UnmanagedType.Interface)] VM_B1ValuesData pIVM_B1ValuesData);
        
        /// <summary>
        /// Returns nothing, so a failure can only show up as an exception raised from the COM
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(12)))]
        public virtual extern void UpdateVMObject([In()] [MarshalAs(UnmanagedType.Interface)] VM_B1ValuesData pIVM_B1ValuesData);
        
        /// <summary>
        /// Unlike UpdateVMObject, which takes the data type, this takes the ValueMappingParams
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(13)))]
        public virtual extern void RemoveVMObject([In()] [MarshalAs(UnmanagedType.Interface)] ValueMappingParams pIValueMappingParams);
        
        /// <summary>
        /// A B1 data object goes in and a collection comes back, so one input can yield several
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(14)))]
        public virtual extern VM_B1ValuesCollection GetMappedB1Value([In()] [MarshalAs(UnmanagedType.Interface)] VM_B1ValuesData pIVM_B1ValuesData);
        
        /// <summary>
        /// Takes the same input type as GetMappedB1Value but returns the third-party collection
        /// type instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(15)))]
        public virtual extern VM_ThirdPartyValuesCollection GetThirdPartyValuesForB1Value([In()] [MarshalAs(UnmanagedType.Interface)] VM_B1ValuesData pIVM_B1ValuesData);
        
        /// <summary>
        /// Takes a single third-party data object, the element type of the collection returned by
        /// GetThirdPartyValuesForB1Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(16)))]
        public virtual extern void RemoveMappedValue([In()] [MarshalAs(UnmanagedType.Interface)] VM_ThirdPartyValuesData pIVM_ThirdPartyValuesData);
    }


    /// <summary>
    /// The GUID gives the enum its type-library identity. Members take implicit values 0 through 4
    /// in declaration order, so inserting or reordering members changes the integers the COM object
    /// receives.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("866569FB-2FA4-44CC-9138-B75857C68D6F")]
    public enum ValueMappingServiceDataInterfaces {
        
        /// <summary>
        /// Value 0, which is also what an unassigned field of this enum type holds.
        /// </summary>
        vmsVM_B1ValuesCollection,
        
        vmsVM_B1ValuesData,
        
        vmsVM_ThirdPartyValuesCollection,
        
        vmsVM_ThirdPartyValuesData,
        
        /// <summary>
        /// Value 4, the highest member. C# still lets a cast integer above 4 through, and the COM
        /// object receives it unchanged.
        /// </summary>
        vmsValueMappingParams,
    }
    
    /// <summary>
    ///VatGroupsClass provides access to the VatGroups interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("C8D20CC8-E622-4D4A-8EE8-AE014B6271DF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class VatGroupsClass : IVatGroups, VatGroups {
        
        /// <summary>
        /// The group code is sent as a BSTR, and the bool result is converted from the COM boolean
        /// returned by the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern bool GetByKey([In()] [MarshalAs(UnmanagedType.BStr)] string bstrGroupCode);
        
        /// <summary>
        /// In and Out together make the BSTR travel both ways: the caller's FileName is sent, and
        /// whatever string the COM method leaves there is copied back into the caller's variable.
        /// Pass a variable whose value may change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(2)))]
        public virtual extern void SaveXML([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// Add, Update and Remove take no arguments, so they can only act on data already held by
        /// this COM object. Each returns the int produced by the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern int Add();
        
        /// <summary>
        /// Returns an int from the COM call, like Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(6)))]
        public virtual extern int Update();
        
        /// <summary>
        /// Returns an int from the COM call, like Add and Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(7)))]
        public virtual extern int Remove();
        
        /// <summary>
        /// The BSTR the COM method returns is converted to a managed string and then freed by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(27)))]
        public virtual extern string GetAsXML();
        
        /// <summary>
        /// The path is passed by value, so unlike SaveXML the caller's string is never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(28)))]
        public virtual extern void SaveToFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }


    /// <summary>
    /// Members take implicit values 0, 1 and 2 in declaration order, and COM receives those
    /// integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3B7BB75A-3D98-4A46-B3FA-5DC537B8F46A")]
    public enum VatGroupsTaxRegionEnum {
        
        vgtrPT,
        
        vgtrPT_AC,
        
        vgtrPT_MA,
    }
    
    /// <summary>
    ///VatGroups_LinesClass provides access to the VatGroups_Lines interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("68D4BD48-09E9-4F7E-B8FC-43E3FA23F86F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class VatGroups_LinesClass : IVatGroups_Lines, VatGroups_Lines {
        
        /// <summary>
        /// LineNum has no MarshalAs attribute, so it crosses as a plain 32-bit integer. The COM
        /// object decides which values are valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void SetCurrentLine(int LineNum);
        
        /// <summary>
        /// Returns nothing and takes no arguments, so any outcome can only be read from the object
        /// afterwards or seen as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(2)))]
        public virtual extern void Add();
    }


    /// <summary>
    /// Values 0, 1 and 2 follow declaration order, so reordering changes what COM receives.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("15762A9E-AD8B-42D3-A8E0-24384C428676")]
    public enum ViewStyleTypeEnum {
        
        vstPage,
        
        vstFullScreen,
        
        vstLandscape,
    }
    
    /// <summary>
    ///WIPMappingClass provides access to the WIPMapping interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("22222222-F77D-4059-A4E7-016D298C5C4D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WIPMappingClass : IWIPMapping, WIPMapping {
        
        /// <summary>
        /// These five XML members use DispIds 1 through 5 here and the same numbers on WTDBPClass,
        /// WTDCodeClass, WTDCodeParamsClass and WTDEffectiveDateClass. Late-bound callers therefore
        /// reach the same member by the same number on each of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's XML as a BSTR, converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(2)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns a schema string rather than the object's data, also as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(3)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads the object's state from the file at the given path, the reverse of ToXMLFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(4)))]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes XML text rather than a path, the reverse of ToXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    ///WIPMappingCollectionClass provides access to the WIPMappingCollection interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("33333333-84BF-46DE-9E5B-CB9CA610296E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class WIPMappingCollectionClass : IWIPMappingCollection, WIPMappingCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the custom marshaler wraps the returned IEnumVARIANT as
        /// an IEnumerator so foreach works. TypeLibFunc 1 is FRestricted, which hides the member
        /// from type-library browsers. The marshaler is named by its full assembly-qualified name,
        /// so that assembly must be loadable at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        [DispId(((int)(-4)))]
        [TypeLibFunc(((short)(1)))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, matching DefaultMember("Item"), so late-bound callers can
        /// index the collection directly. The index is marshaled as a VARIANT, so a boxed int 2
        /// arrives as VT_I4 and a string as VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(0)))]
        public virtual extern WIPMapping Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns the new element as a WIPMapping interface pointer wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(2)))]
        public virtual extern WIPMapping Add();
        
        /// <summary>
        /// The collection's XML members sit at DispIds 3 to 5, not 1 to 3 as on WIPMappingClass,
        /// because 0 and 2 are taken by Item and Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(3)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the whole collection's XML as a BSTR, converted to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(4)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema text for the collection rather than its contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(5)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Takes the same VARIANT index as Item, so any value that Item accepts can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(6)))]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
    
    /// <summary>
    ///WTDBPClass provides access to the WTDBP interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("078B9985-7411-4D6B-9614-D62F2881408F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WTDBPClass : IWTDBP, WTDBP {
        
        /// <summary>
        /// Uses the same XML member set and DispIds 1 to 5 as WIPMappingClass, writing to the path
        /// given as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's XML as a managed string converted from a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(2)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns schema text, not the object's data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(3)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Reads state from the named file, the inverse of ToXMLFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(4)))]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Reads state from XML text, the inverse of ToXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    ///WTDBPCollectionClass provides access to the WTDBPCollection interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("EDFCF73D-3095-474C-9134-D35214E22B59")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class WTDBPCollectionClass : IWTDBPCollection, WTDBPCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// This is the DISPID_NEWENUM enumerator again: IEnumVARIANT is adapted to IEnumerator, and
        /// the member is restricted (TypeLibFunc 1) in the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        [DispId(((int)(-4)))]
        [TypeLibFunc(((short)(1)))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// This is the default member (DispId 0, matching DefaultMember). Its VARIANT index accepts
        /// any boxed value, and the COM object decides which values it resolves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(0)))]
        public virtual extern WTDBP Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns the newly added WTDBP as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(2)))]
        public virtual extern WTDBP Add();
        
        /// <summary>
        /// The XML members start at DispId 3 because 0 and 2 belong to Item and Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(3)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the collection's XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(4)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the collection's schema text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(5)))]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    ///WTDCodeClass provides access to the WTDCode interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("98B327F5-0AF0-459D-8BDB-6DF0C7AE70A5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WTDCodeClass : IWTDCode, WTDCode {
        
        /// <summary>
        /// Uses the same five-member XML set and DispIds as the other single-object classes here,
        /// so code written against one can follow the same call pattern on this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Converts the returned BSTR to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(2)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns schema text rather than data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(3)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads state from a file path, the inverse of ToXMLFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(4)))]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads state from XML text, the inverse of ToXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    ///WTDCodeParamsClass provides access to the WTDCodeParams interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("F23F9470-F8F0-4114-99CF-14E66A51FDFF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WTDCodeParamsClass : IWTDCodeParams, WTDCodeParams {
        
        /// <summary>
        /// Uses the same XML member set with DispIds 1 to 5, and this is the element type returned
        /// by WTDCodeParamsCollectionClass.Item and Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's XML as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(2)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns schema text, not data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(3)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Reads state from the named file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(4)))]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Reads state from XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    ///WTDCodeParamsCollectionClass provides access to the WTDCodeParamsCollection interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("672B425B-F27F-4A65-89A1-F87EFA048F45")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class WTDCodeParamsCollectionClass : IWTDCodeParamsCollection, WTDCodeParamsCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// This is the DISPID_NEWENUM enumerator, restricted in the type library. The marshaler
        /// adapts IEnumVARIANT so foreach works over WTDCodeParams items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        [DispId(((int)(-4)))]
        [TypeLibFunc(((short)(1)))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// This is the default member via DispId 0. The index is sent as a VARIANT built from
        /// whatever boxed value the caller passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(0)))]
        public virtual extern WTDCodeParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns the newly added element wrapped as a WTDCodeParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(((int)(2)))]
        public virtual extern WTDCodeParams Add();
        
        /// <summary>
        /// Uses DispIds 3 to 5 for the XML members, the same layout as the other collections here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(3)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the collection's XML as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(4)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the collection's schema text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(5)))]
        public virtual extern string GetXMLSchema();
    }


    /// <summary>
    /// Members are 0, 1 and 2 in declaration order, and COM receives those integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DAE21A3E-7C4F-4A43-9C4A-0ED6A0AC5E2B")]
    public enum WTDDetailType {
        
        Allowed,
        
        SpecialRate,
        
        Exemption,
    }
    
    /// <summary>
    ///WTDEffectiveDateClass provides access to the WTDEffectiveDate interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("FCF3B964-B16F-4C3C-83A6-8C5FCCE09201")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WTDEffectiveDateClass : IWTDEffectiveDate, WTDEffectiveDate {
        
        /// <summary>
        /// Uses the same XML member set and DispIds 1 to 5 as the other single-object classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(1)))]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's XML, converted from a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(2)))]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns schema text rather than the object's contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(((int)(3)))]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads state from the file path, the inverse of ToXMLFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(4)))]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads state from XML text, the inverse of ToXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(((int)(5)))]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
