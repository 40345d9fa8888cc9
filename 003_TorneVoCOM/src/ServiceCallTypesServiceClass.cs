/*
 * Declares a COM-imported service for service-call types that hands out data objects and runs add,
 * update, delete, get and list calls. GetDataInterface chooses an object with a
 * ServiceCallTypesServiceDataInterfaces value, and the FromXML variants build one from a file or a
 * string. Each of the three returns plain IDispatch, which the caller casts. AddServiceCallType
 * takes a ServiceCallType and returns the ServiceCallTypeParams type that DeleteServiceCallType
 * and GetServiceCallType accept. GetServiceCallTypeList returns the collection interface that
 * ServiceCallTypeParamsCollectionClass implements.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// The Guid is the CLSID for creating the COM object through new. Every member below is
    /// forwarded to the COM object without a managed body.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("D9DD7A40-DA9C-4ED0-A5B9-103650442A61")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallTypesServiceClass : IServiceCallTypesService, ServiceCallTypesService
    {
        /// <summary>
        /// The enum has no MarshalAs and crosses as its integer. The IDispatch result is typed
        /// object, and a cast to an unsupported interface throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] ServiceCallTypesServiceDataInterfaces enumMSDI);
        /// <summary>
        /// The file name is in-only. The kind of the returned object shows only after a cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Works like the file variant, but the XML is passed as text in a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// The ServiceCallType goes in as an interface pointer, and the returned
        /// ServiceCallTypeParams is the type that the delete and get calls take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(10)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallTypeParams AddServiceCallType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallType pIServiceCallType);
        /// <summary>
        /// This is a void method, so failure reaches the caller only as an exception from the
        /// HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(11)]
        public virtual extern void UpdateServiceCallType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallType pIServiceCallType);
        /// <summary>
        /// Deletion takes the params type rather than a ServiceCallType.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(12)]
        public virtual extern void DeleteServiceCallType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallTypeParams pIServiceCallTypeParams);
        /// <summary>
        /// Params go in and a ServiceCallType comes out, the reverse of AddServiceCallType.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(13)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallType GetServiceCallType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallTypeParams pIServiceCallTypeParams);
        /// <summary>
        /// The returned collection supports foreach and Item indexing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallTypeParamsCollection GetServiceCallTypeList();
    }
}
