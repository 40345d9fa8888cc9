/*
 * Wraps the COM class behind ServiceCallProblemSubTypeParams. The service's Add method returns it,
 * Get and Delete take it, and the collection's Item and Add hand it out. Its members only write
 * the object to XML, read it from XML, or return a schema string, with every string marshaled as a
 * BSTR.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("16CD4980-C1D2-499E-9D8C-4E744D7ADA28")]
    [ComImport()]
    public class ServiceCallProblemSubTypeParamsClass : IServiceCallProblemSubTypeParams, ServiceCallProblemSubTypeParams {
        
        /// <summary>
        /// All five DispIds (1 to 5) must match the server's type library, because late-bound
        /// callers dispatch by number.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
