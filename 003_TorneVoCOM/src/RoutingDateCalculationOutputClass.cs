/*
 * Wraps the creatable COM output object that RoutingDateCalculationServiceClass.Calculate returns.
 * Its members only serialize its state to XML files or strings, load state from them, and return
 * its schema, each as an extern call that the runtime forwards to COM. A result can be written out
 * with ToXMLFile or ToXMLString after Calculate returns.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9B28E45B-5AC1-4701-BEB4-6134CD850AAB")]
    [ComImport()]
    public class RoutingDateCalculationOutputClass : IRoutingDateCalculationOutput, RoutingDateCalculationOutput {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// GetXMLSchema returns the schema as a string, not a file.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
