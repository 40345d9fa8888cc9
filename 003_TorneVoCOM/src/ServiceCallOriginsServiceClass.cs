/*
 * Wraps the COM service for service call origins. GetDataInterface and its two XML variants return
 * data objects as untyped IDispatch, and the enum below chooses which kind. AddServiceCallOrigin
 * takes a ServiceCallOrigin and returns a ServiceCallOriginParams, which is the type
 * GetServiceCallOrigin and DeleteServiceCallOrigin take back. UpdateServiceCallOrigin takes the
 * whole object, and GetServiceCallOriginList returns a params collection.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D6B048C3-D52A-4627-B4CF-81D0B203C076")]
    [ComImport()]
    public class ServiceCallOriginsServiceClass : IServiceCallOriginsService, ServiceCallOriginsService {
        
        /// <summary>
        /// The result arrives as object, so callers must cast it to the interface matching
        /// enumMSDI. For example, scosServiceCallOriginParams (2) gets cast to
        /// ServiceCallOriginParams; a cast to an interface the object lacks throws
        /// InvalidCastException.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In()] ServiceCallOriginsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// No enum is passed to either XML variant, so the kind of object returned is decided by
        /// the server from the input, and callers must know the expected type before they cast.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// The result has the type that GetServiceCallOrigin and DeleteServiceCallOrigin take as
        /// input.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallOriginParams AddServiceCallOrigin([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOrigin pIServiceCallOrigin);
        
        /// <summary>
        /// Update takes the full ServiceCallOrigin and returns nothing, whereas Get and Delete take
        /// only a ServiceCallOriginParams.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateServiceCallOrigin([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOrigin pIServiceCallOrigin);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteServiceCallOrigin([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOriginParams pIServiceCallOriginParams);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallOrigin GetServiceCallOrigin([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallOriginParams pIServiceCallOriginParams);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallOriginParamsCollection GetServiceCallOriginList();
    }
    
    /// <summary>
    /// The numeric values 0 to 2 cross COM unchanged as GetDataInterface's argument, so they must
    /// match the server's own enum.
    /// </summary>
    [Guid("A5171D1C-012C-4FD2-8EE9-4EBE6E327703")]
    public enum ServiceCallOriginsServiceDataInterfaces {
        
        scosServiceCallOrigin = 0,
        
        scosServiceCallOriginParamsCollection = 1,
        
        scosServiceCallOriginParams = 2,
    }
}
