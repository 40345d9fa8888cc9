/*
 * Exposes a creatable COM service for route stages to .NET, with every extern method forwarded by
 * the runtime to COM. GetDataInterface and its XML variants return late-bound data objects typed
 * as object. Add takes a RouteStage and returns its RouteStageParams. Get and Delete take that
 * params object, Update takes the full RouteStage, and GetList returns a
 * RouteStageParamsCollection.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("75C1A23A-4D0F-47C4-923A-8E37FFEEB735")]
    [ComImport()]
    public class RouteStagesServiceClass : IRouteStagesService, RouteStagesService {
        
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterface([In()] RouteStagesServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Here Get has DispId 10 and Add has 11, the reverse of the order in
        /// RetornoCodesServiceClass. DispIds are the identities that late-bound COM callers use, so
        /// they must match the COM type and not each other.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RouteStage Get([In()] [MarshalAs(UnmanagedType.Interface)] RouteStageParams pIRouteStageParams);
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RouteStageParams Add([In()] [MarshalAs(UnmanagedType.Interface)] RouteStage pIRouteStage);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In()] [MarshalAs(UnmanagedType.Interface)] RouteStage pIRouteStage);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Interface)] RouteStageParams pIRouteStageParams);
        
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RouteStageParamsCollection GetList();
    }
}
