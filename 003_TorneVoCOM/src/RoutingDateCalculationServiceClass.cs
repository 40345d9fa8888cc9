/*
 * Exposes a creatable COM routing-date service to .NET, with every extern method forwarded by the
 * runtime to COM. GetDataInterface and its XML variants return late-bound input or output objects
 * typed as object. Calculate takes a RoutingDateCalculationInput and returns a
 * RoutingDateCalculationOutput, which is the usual path: obtain an input, fill it, call Calculate,
 * then read the output.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7D326FD8-95E6-4D8E-87CD-4E9D216B9046")]
    [ComImport()]
    public class RoutingDateCalculationServiceClass : IRoutingDateCalculationService, RoutingDateCalculationService {
        
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterface([In()] RoutingDateCalculationServiceDataInterfaces enumMSDI);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RoutingDateCalculationOutput Calculate([In()] [MarshalAs(UnmanagedType.Interface)] RoutingDateCalculationInput pIRoutingDateCalculationInput);
    }
}
