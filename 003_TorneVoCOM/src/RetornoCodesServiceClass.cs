/*
 * Exposes a creatable COM service for RetornoCode records to .NET, with every extern method
 * forwarded by the runtime to the COM object. GetDataInterface and its XML-file and XML-string
 * variants return data objects as late-bound IDispatch references. Add takes a RetornoCode and
 * returns a RetornoCodeParams. Get and Delete take a RetornoCodeParams, Update takes a full
 * RetornoCode, and GetList returns a RetornoCodeParamsCollection whose entries can be passed back
 * to Get or Delete.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AFC4F081-3100-4940-88E0-E614C717E8A7")]
    [ComImport()]
    public class RetornoCodesServiceClass : IRetornoCodesService, RetornoCodesService {
        
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterface([In()] RetornoCodesServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// The DispIds for the record calls start at 10 and are the identities that late-bound COM
        /// callers use. Renumbering them breaks dispatch, even though RouteStagesServiceClass gives
        /// the same names different numbers.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RetornoCodeParams Add([In()] [MarshalAs(UnmanagedType.Interface)] RetornoCode pIRetornoCode);
        
        /// <summary>
        /// Update and Add take the whole record, while Delete and Get take only its params object.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In()] [MarshalAs(UnmanagedType.Interface)] RetornoCode pIRetornoCode);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Interface)] RetornoCodeParams pIRetornoCodeParams);
        
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RetornoCode Get([In()] [MarshalAs(UnmanagedType.Interface)] RetornoCodeParams pIRetornoCodeParams);
        
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RetornoCodeParamsCollection GetList();
    }
}
