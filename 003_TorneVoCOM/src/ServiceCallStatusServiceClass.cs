/*
 * Declares a COM-imported service that hands out status data objects and runs add, update, delete,
 * get and list calls on them. GetDataInterface picks an object through a
 * ServiceCallStatusServiceDataInterfaces value, and the two FromXML variants build one from an XML
 * file or string. All three return a bare IDispatch object that the caller must cast.
 * AddServiceCallStatus takes a ServiceCallStatus and returns the ServiceCallStatusParams type that
 * DeleteServiceCallStatus and GetServiceCallStatus accept. GetServiceCallStatusList returns the
 * collection interface that ServiceCallStatusParamsCollectionClass implements.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// The Guid is the CLSID the runtime uses to create the COM object when this ComImport class is
    /// instantiated. No member has a managed body.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("7F9581D3-34A6-4B9A-88E3-E518307C6FF6")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallStatusServiceClass : IServiceCallStatusService, ServiceCallStatusService
    {
        /// <summary>
        /// enumMSDI has no MarshalAs, so the enum crosses as its underlying integer. The result is
        /// typed object, and casting it to an interface that the COM object does not support throws
        /// InvalidCastException at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] ServiceCallStatusServiceDataInterfaces enumMSDI);
        /// <summary>
        /// The file name is an in-only BSTR. Which kind of object comes back is only known after
        /// the caller casts it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Same as the file variant, except the XML text itself is passed as one BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// The ServiceCallStatus goes in as an interface pointer, and the returned
        /// ServiceCallStatusParams is the type that the delete and get calls below take.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(10)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallStatusParams AddServiceCallStatus([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallStatus pIServiceCallStatus);
        /// <summary>
        /// Returns nothing, so a failing HRESULT reaches the caller only as an exception raised by
        /// the runtime.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(11)]
        public virtual extern void UpdateServiceCallStatus([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallStatus pIServiceCallStatus);
        /// <summary>
        /// Deletion takes the params type, not a ServiceCallStatus.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(12)]
        public virtual extern void DeleteServiceCallStatus([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallStatusParams pIServiceCallStatusParams);
        /// <summary>
        /// This mirrors AddServiceCallStatus in types: params go in and a ServiceCallStatus comes
        /// out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(13)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallStatus GetServiceCallStatus([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ServiceCallStatusParams pIServiceCallStatusParams);
        /// <summary>
        /// The returned collection can be enumerated with foreach or indexed through Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallStatusParamsCollection GetServiceCallStatusList();
    }
}
