/*
 * Declares managed views of COM interfaces so that .NET code can call a COM server's service call
 * origin, problem type, problem subtype, scheduling and solution status objects. Each service
 * interface follows one pattern: an Add call returns a params object, and later Get and Delete
 * calls take that params object back. Update takes the full data object, and a List call returns a
 * collection of params objects that can be enumerated or indexed. The item and params interfaces
 * each carry the same five XML methods for writing to and reading from files or strings. None of
 * these members has a body; the runtime forwards every call to the COM object, so GUIDs, DispIds
 * and member order must keep matching the server's type library.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    
    /// <summary>
    /// TypeLibType 4160 combines the dual and dispatchable type library flags, so the interface can
    /// be reached through its vtable or through IDispatch. With ComImport, the Guid is the
    /// interface ID that the runtime asks for with QueryInterface. Member order here must match the
    /// COM vtable order, because reordering or inserting members shifts every later slot.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("92C049DE-4E6A-47E8-8910-1C4C83E91780")]
    [ComImport]
    public interface IServiceCallOriginsService {
        
        /// <summary>
        /// The result is marshaled as IDispatch into a plain object, so callers must cast it or use
        /// late binding. The enum value chooses which data interface comes back.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface(
            [In()] ServiceCallOriginsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// The file name crosses as a BSTR. The returned object is again an untyped IDispatch.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text itself rather than a path. Otherwise it works like
        /// GetDataInterfaceFromXMLFile.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Returns the params object for the added origin. Keep it, because DeleteServiceCallOrigin
        /// and GetServiceCallOrigin take that params object, not the origin.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallOriginParams AddServiceCallOrigin(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOrigin pIServiceCallOrigin);
        
        /// <summary>
        /// Takes the whole origin object and returns nothing. Failures reach .NET as exceptions
        /// mapped from the COM HRESULT.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateServiceCallOrigin(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOrigin pIServiceCallOrigin);
        
        /// <summary>
        /// Identifies the record to remove by its params object, the same kind that
        /// AddServiceCallOrigin returned.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteServiceCallOrigin(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOriginParams pIServiceCallOriginParams);
        
        /// <summary>
        /// Reverses AddServiceCallOrigin: the caller passes in a params object and receives the
        /// full origin data.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallOrigin GetServiceCallOrigin(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOriginParams pIServiceCallOriginParams);
        
        /// <summary>
        /// Returns params objects, not full origins. To read the full data, pass each item to
        /// GetServiceCallOrigin.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallOriginParamsCollection GetServiceCallOriginList();
    }
    
    /// <summary>
    /// This is the XML serialization shape that the problem subtype data object shares with the
    /// other item and params interfaces in this namespace.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("C7B6E2D6-C115-40C2-9ECD-B07C755C55C7")]
    [ComImport]
    public interface IServiceCallProblemSubType {
        
        /// <summary>
        /// Writes the object's XML to the named file. The path crosses as a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the same XML that ToXMLFile would write, as a string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        
        /// <summary>
        /// Loads the object's state from the named file. It is the inverse of ToXMLFile.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads state from XML text. This pairs with ToXMLString for a round trip in memory.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Has the same five XML members, at the same DispIds, as IServiceCallProblemSubType. It
    /// describes the params object that the subtypes service returns and accepts.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("AEC3C5F1-D656-4AAE-AE37-A0926773E3A6")]
    [ComImport]
    public interface IServiceCallProblemSubTypeParams {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// DefaultMember Item, together with DispId 0 on Item, makes Item the default value member.
    /// Late-bound callers can therefore index the collection directly.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("04E47C64-7CD2-4051-B881-91CBA9B87643")]
    [DefaultMember("Item")]
    [ComImport]
    public interface IServiceCallProblemSubTypeParamsCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID, and TypeLibFunc 1 marks the member as
        /// restricted. The custom marshaler wraps the server's IEnumVARIANT as an IEnumerator,
        /// which is what lets foreach walk this collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The index is marshaled as a VARIANT, so whatever index types the server accepts can be
        /// passed as an object.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemSubTypeParams Item(
            [In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments and returns a new params item created by the collection.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemSubTypeParams Add();
        
        /// <summary>
        /// Unlike the item interfaces, the collection offers only the To-XML members and
        /// GetXMLSchema; there is no FromXML method.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Shares the GetDataInterface trio with the origins service, but its record methods use
    /// different DispIds. Here Get is 10 and Add is 11, while the origins service has Add at 10, so
    /// late-bound callers must not assume one numbering.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("7E985E53-896D-43E9-9526-9FAC1E15510D")]
    [ComImport]
    public interface IServiceCallProblemSubTypesService {
        
        /// <summary>
        /// This overload takes the subtypes service's own data interface enum, not the origins
        /// enum.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface(
            [In()] ServiceCallProblemSubTypesServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Takes a params object and returns the full subtype data. This is the lookup step after
        /// GetServiceCallProblemSubTypeList.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemSubType GetServiceCallProblemSubType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubTypeParams pIServiceCallProblemSubTypeParams);
        
        /// <summary>
        /// Returns the params object that identifies the new subtype in later Get and Delete calls.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemSubTypeParams AddServiceCallProblemSubType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubType pIServiceCallProblemSubType);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateServiceCallProblemSubType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubType pIServiceCallProblemSubType);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteServiceCallProblemSubType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubTypeParams pIServiceCallProblemSubTypeParams);
        
        /// <summary>
        /// The returned collection can be walked with foreach through its new-enum member, and each
        /// item can be fed to GetServiceCallProblemSubType.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemSubTypeParamsCollection GetServiceCallProblemSubTypeList();
    }
    
    /// <summary>
    /// The problem type data object shares the same five XML members and DispIds 1 to 5.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("943EB4D4-ED2B-4815-B6D8-3CA50DF8D139")]
    [ComImport]
    public interface IServiceCallProblemType {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// This params counterpart of IServiceCallProblemType is what the problem types service hands
    /// out and takes back for lookups and deletes.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("0B24F304-D586-4E29-8820-90E334D034D5")]
    [ComImport]
    public interface IServiceCallProblemTypeParams {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Has the same layout as the subtype params collection: a restricted enumerator at DispId -4,
    /// Item as the default member, Add, and the To-XML members.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("4DC9AE34-8FF4-4900-8021-D641EF898358")]
    [DefaultMember("Item")]
    [ComImport]
    public interface IServiceCallProblemTypeParamsCollection : System.Collections.IEnumerable {
        
        [DispId(-4)]
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The VARIANT index is marshaled from object, as in the subtype collection.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemTypeParams Item(
            [In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemTypeParams Add();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    
    /// <summary>
    /// Uses the same DispId numbering as the origins service, with Add at 10 and Get at 13, rather
    /// than the subtype service's order.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("B9DC5AFA-1DC2-4BCB-B2D3-B84A889A9B0E")]
    [ComImport]
    public interface IServiceCallProblemTypesService {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface(
            [In()] ServiceCallProblemTypesServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Keep the returned params object; it is the key that DeleteServiceCallProblemType and
        /// GetServiceCallProblemType expect.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemTypeParams AddServiceCallProblemType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemType pIServiceCallProblemType);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateServiceCallProblemType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemType pIServiceCallProblemType);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteServiceCallProblemType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemTypeParams pIServiceCallProblemTypeParams);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemType GetServiceCallProblemType(
            [In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemTypeParams pIServiceCallProblemTypeParams);
        
        /// <summary>
        /// Returns params objects only. Resolve each one with GetServiceCallProblemType to read the
        /// full data.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallProblemTypeParamsCollection GetServiceCallProblemTypeList();
    }
    
    /// <summary>
    /// Exposes only two members, at DispIds 3 and 4, and none of the XML members that the other
    /// interfaces carry.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("E2F1E003-9580-4FED-BEB3-CFF9E9FAA3D7")]
    [ComImport]
    public interface IServiceCallSchedulings {
        
        /// <summary>
        /// The line number is a plain 32-bit int passed by value, with no MarshalAs needed.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentLine(
            int LineNum);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// The solution status object exposes the same five XML members as the other item interfaces:
    /// To-XML file or string, schema, and From-XML file or string.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("22219181-9047-4C89-BAC3-4BB311AE77E4")]
    [ComImport]
    public interface IServiceCallSolutionStatus {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
