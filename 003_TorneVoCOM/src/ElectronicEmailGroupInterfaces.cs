/*
 * Declares managed views of unmanaged COM interfaces, so .NET code can call the component through
 * runtime callable wrappers. Every method is marked InternalCall and has no managed body, and each
 * call goes to the COM object by vtable slot or, for late-bound callers, by its DispId. Two
 * service interfaces hand out data objects, either untyped through GetDataInterface and its XML
 * variants or typed through get, add, delete and list methods, with update for actions only. Six
 * entity interfaces share one XML round-trip contract, and three collection interfaces add an
 * enumerator, an indexed default Item and an Add factory. The GUIDs, member order, DispIds and
 * marshalling attributes must all match the component's type library, because the runtime relies
 * on them to find and call each method.
 */
namespace TorneVoCOM {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime passes to QueryInterface when a wrapper is cast to
    /// this type, so it must equal the component's IID or the cast throws InvalidCastException.
    /// TypeLibType 4160 is 4096 + 64, the TypeLibTypeFlags FDispatchable and FDual bits, so the
    /// interface can be called through its vtable and through IDispatch. No InterfaceType attribute
    /// is given, so ComImport treats the interface as dual. The declaration order of members
    /// therefore fixes their vtable slots after the IDispatch methods, and reordering or inserting
    /// members here misroutes early-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8B90D48F-97A9-40DF-B523-BCFEBE3AAFA5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicCommunicationActionsService {
        
        /// <summary>
        /// The result is marshalled as IDispatch and typed only as object. The caller picks the
        /// data interface with the enum value, which crosses as its underlying integral value, and
        /// then casts the result. That cast performs QueryInterface and throws InvalidCastException
        /// if the returned object does not support the interface.
        /// </summary>
        [DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.ElectronicCommunicationActionsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Gives the same untyped result, but builds the data object from the XML in the named
        /// file, whose path is marshalled as a BSTR. PreserveSig is not set, so a failing HRESULT
        /// from the component arrives as a thrown exception, not as a return value.
        /// </summary>
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text itself rather than a file path. The result is again an untyped
        /// IDispatch object that must be cast before use.
        /// </summary>
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Late-bound clients invoke members by these DispId numbers, so each must match the type
        /// library, including where the numbering jumps from 3 to 10. Both the parameters argument
        /// and the returned action cross as COM interface pointers.
        /// </summary>
        [DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmAction GetEcmAction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionParams pIEcmActionParams);
        
        /// <summary>
        /// Takes an action and is declared to return another. Nothing in this declaration says the
        /// two are the same object, so keep the returned reference for later calls rather than
        /// relying on the argument.
        /// </summary>
        [DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmAction AddEcmAction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);
        
        /// <summary>
        /// Returns nothing. A failing HRESULT is thrown as an exception, so callers detect failure
        /// by catching it; DeleteEcmAction below behaves the same way.
        /// </summary>
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UpdateEcmAction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);
        
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteEcmAction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);
        
        /// <summary>
        /// Looks up an action through a document-parameters object instead of the EcmActionParams
        /// that GetEcmAction takes. The two argument types differ, so one lookup cannot stand in
        /// for the other.
        /// </summary>
        [DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmAction GetEcmActionByDoc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionDocParams pIEcmActionDocParams);
        
        /// <summary>
        /// Takes the action object itself, not a parameters object, and returns a collection-typed
        /// result for that action.
        /// </summary>
        [DispId(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmActionLogCollection GetEcmActionLogList([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);
        
        /// <summary>
        /// Fetches one log entry through a log-parameters object, whereas GetEcmActionLogList above
        /// is keyed by the action.
        /// </summary>
        [DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmActionLog GetEcmActionLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionLogParams pIEcmActionLogParams);
        
        /// <summary>
        /// Like AddEcmAction, it takes an entry and returns one, so use the returned reference for
        /// follow-up calls.
        /// </summary>
        [DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.EcmActionLog AddEcmActionLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionLog pIEcmActionLog);
    }
    
    /// <summary>
    /// Shares the XML round-trip contract with the other entity interfaces here. Each has its own
    /// GUID, so casting a wrapper to one of them is a separate QueryInterface even though the
    /// member lists match. No common managed base interface joins them, so shared code must handle
    /// each type separately.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F788A8C7-F4E4-47BD-BBC8-79670F3EAE61")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicFileFormat {
        
        /// <summary>
        /// Writes the object's state to the named file as XML. The path is passed on unchanged as a
        /// BSTR, and a null string marshals as a null BSTR, leaving its handling to the component.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the BSTR, so the
        /// caller has no unmanaged memory to release.
        /// </summary>
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Fills this existing object from XML instead of creating a new one. The object must
        /// already exist, for example from a service's GetDataInterface call, before it can be
        /// loaded.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text directly rather than a path. Like FromXMLFile, it returns nothing and
        /// reports failure only by throwing.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// It has the same five members and DispIds 1 to 5 as IElectronicFileFormat but a different
    /// GUID. One cast cannot serve both, even if a single COM object implemented both.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B1D15948-E323-4C52-BA55-70E0678549CD")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicFileFormatParams {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// DefaultMember names Item as the default member for reflection and Visual Basic callers,
    /// while C# still calls it as the method Item(index). Because the interface derives from
    /// IEnumerable, foreach can walk the collection.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("58E6063A-F616-4E44-AC69-8E40356F5830")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [DefaultMember("Item")]
    public interface IElectronicFileFormatsParams : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, which COM clients use to obtain an IEnumVARIANT. The custom
        /// marshaler wraps that IEnumVARIANT in a managed IEnumerator so foreach works. TypeLibFunc
        /// 1 is the FRestricted flag, which hides the member from type-library browsers. The new
        /// modifier replaces IEnumerable.GetEnumerator so that this marshalled version is the one
        /// called.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, which matches the DefaultMember attribute.
        /// UnmanagedType.Struct on an object parameter sends the index as a VARIANT, so a boxed int
        /// or another VARIANT-convertible value can be passed. Which kinds of index the component
        /// accepts, and from what base it counts, is decided on the COM side.
        /// </summary>
        [DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicFileFormatParams Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments and returns the new element. Callers configure the returned object
        /// after adding it instead of passing in a prepared one.
        /// </summary>
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicFileFormatParams Add();
        
        /// <summary>
        /// Serializes the whole collection. This interface declares no FromXML members, so it only
        /// writes XML out.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Follows the same layout as the actions service: three untyped data-interface methods under
    /// DispIds 1 to 3, then typed members numbered from 10.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("457DC126-2E63-4241-9497-1A104E8AB550")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicFileFormatsService {
        
        [DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.ElectronicFileFormatsServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes a params object and returns the full file format, whereas AddElectronicFileFormat
        /// returns a params object. Keep these two types apart when moving between the calls.
        /// </summary>
        [DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicFileFormat GetElectronicFileFormat([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ElectronicFileFormatParams pIElectronicFileFormatParams);
        
        /// <summary>
        /// Builds a format from an import-file parameter and returns a params object, not the
        /// format itself. That result has the type GetElectronicFileFormat and
        /// DeleteElectronicFileFormat take, so it can be passed straight to either.
        /// </summary>
        [DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicFileFormatParams AddElectronicFileFormat([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ImportFileParam pIImportFileParam);
        
        /// <summary>
        /// Deletes by params object, not by format object. A failing HRESULT is thrown as an
        /// exception.
        /// </summary>
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteElectronicFileFormat([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ElectronicFileFormatParams pIElectronicFileFormatParams);
        
        /// <summary>
        /// Takes no arguments, so any filtering of the returned list has to happen in the caller
        /// after the call.
        /// </summary>
        [DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicFileFormatsParams GetElectronicFileFormatList();
    }
    
    /// <summary>
    /// Another entity with the shared XML contract, under its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("64430050-5B14-43A8-A0C1-62DEE5929D03")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicProtocol {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Follows the collection pattern of IElectronicFileFormatsParams, with ElectronicProtocol
    /// elements and its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5593D520-FB3F-4492-9510-CA43A59E69DE")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [DefaultMember("Item")]
    public interface IElectronicProtocolCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// The enumerator yields each element as object, so code inside foreach must cast it to the
        /// element interface before use.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// If the component rejects an index, its failing HRESULT is thrown here as an exception
        /// instead of yielding a null element.
        /// </summary>
        [DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicProtocol Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Creates and returns a new protocol element, which the caller then configures.
        /// </summary>
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicProtocol Add();
        
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Unlike the other interfaces here, it has no XML members. Add and Delete take no arguments
    /// and return nothing, so the COM object's own state decides which item they act on.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C7B86DB5-5D96-4AD5-8FA8-21C80DD461DF")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicProtocols {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Add();
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// Its DispId is 4, not 3, and late-bound callers depend on that number. LineNum is a plain
        /// int marshalled as a 32-bit integer. Its valid range, and whether counting starts at 0 or
        /// 1, are not given here, so check them against the component before relying on either.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// Another entity with the shared XML round-trip members, under a separate GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2309689C-63EA-4D8E-B675-E6459533E27A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicSeries {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Loads into the existing series object, so it must be obtained before it can be filled.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Follows the same collection pattern, with ElectronicSeries elements, a DISPID_NEWENUM
    /// enumerator and a VARIANT-indexed default Item.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B6F90D8C-7E5B-4EE0-8E60-D536FD4C3665")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [DefaultMember("Item")]
    public interface IElectronicSeriesCollection : System.Collections.IEnumerable {
        
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Sends the index as a VARIANT, so a boxed int can be passed.
        /// </summary>
        [DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicSeries Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns the added series for the caller to configure.
        /// </summary>
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        TorneVoCOM.ElectronicSeries Add();
        
        /// <summary>
        /// Writes the whole collection to a file. As with the other collections, there is no load
        /// counterpart.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Has the same members and DispIds as IElectronicSeries but a distinct GUID, so the two are
    /// not interchangeable in casts.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("135ACD20-6799-42E5-8ECC-4077CEF72812")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IElectronicSeriesParams {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// The email group entity has the same XML round-trip members, and its own GUID decides which
    /// QueryInterface a cast performs.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("468DC5B5-F6EB-46BD-A511-8818D11E6DF5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmailGroup {
        
        /// <summary>
        /// Writes the group to the named file, passing the path on unchanged as a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Fills this existing group from XML in a file, reporting failure only by throwing.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text itself. Call it on a group object that already exists, since it
        /// returns nothing.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
