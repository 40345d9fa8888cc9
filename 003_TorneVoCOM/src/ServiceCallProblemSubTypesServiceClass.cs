/*
 * Wraps the COM service for service call problem subtypes. GetDataInterface and its XML variants
 * return untyped IDispatch data objects, with the enum below choosing the kind. The Add method
 * takes a ServiceCallProblemSubType and returns the params type that Get and Delete accept. Update
 * takes the full object, and the List method returns a params collection.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A852BCFD-74F0-4D90-B2BF-F8624708455E")]
    [ComImport()]
    public class ServiceCallProblemSubTypesServiceClass : IServiceCallProblemSubTypesService, ServiceCallProblemSubTypesService {
        
        /// <summary>
        /// The result is an untyped object, so callers cast it to the interface enumMSDI names. For
        /// example, scpstsServiceCallProblemSubTypeParamsCollection (1) gets cast to
        /// ServiceCallProblemSubTypeParamsCollection, and a mismatched cast throws
        /// InvalidCastException.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In()] ServiceCallProblemSubTypesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// With no enum argument, the kind of object these return is decided by the server from the
        /// XML given, not by the caller.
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
        /// DispIds here differ from ServiceCallOriginsServiceClass: Get is 10 and Add is 11 here,
        /// while there Add is 10. Late-bound callers therefore cannot reuse dispatch numbers across
        /// the two services.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallProblemSubType GetServiceCallProblemSubType([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubTypeParams pIServiceCallProblemSubTypeParams);
        
        /// <summary>
        /// The returned params object is the type GetServiceCallProblemSubType and
        /// DeleteServiceCallProblemSubType take as input.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallProblemSubTypeParams AddServiceCallProblemSubType([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubType pIServiceCallProblemSubType);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateServiceCallProblemSubType([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubType pIServiceCallProblemSubType);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteServiceCallProblemSubType([In()] [MarshalAs(UnmanagedType.Interface)] ServiceCallProblemSubTypeParams pIServiceCallProblemSubTypeParams);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallProblemSubTypeParamsCollection GetServiceCallProblemSubTypeList();
    }
    
    /// <summary>
    /// Values 0 to 2 reach the server unchanged as GetDataInterface's argument, so they must match
    /// its own enum numbering.
    /// </summary>
    [Guid("104721AD-FFA8-470B-B075-3DAC58DEC9D5")]
    public enum ServiceCallProblemSubTypesServiceDataInterfaces {
        
        scpstsServiceCallProblemSubType = 0,
        
        scpstsServiceCallProblemSubTypeParamsCollection = 1,
        
        scpstsServiceCallProblemSubTypeParams = 2,
    }
}
