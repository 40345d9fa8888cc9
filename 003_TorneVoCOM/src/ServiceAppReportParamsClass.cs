/*
 * Exposes a COM class to .NET code: the runtime forwards each extern call to the COM object
 * created for the Guid below, and every string crosses as a BSTR. The five members pair up.
 * ToXMLFile and ToXMLString send the object's content out, FromXMLFile and FromXMLString read it
 * back in, and GetXMLSchema returns one more string beside them.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because the type is marked FCanCreate and ComImport, `new ServiceAppReportParamsClass()`
    /// makes the runtime create the COM object by this CLSID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DA95E74C-FEEC-488B-BE53-BAA5A4F3130C")]
    [ComImport()]
    public class ServiceAppReportParamsClass : IServiceAppReportParams, ServiceAppReportParams {
        
        /// <summary>
        /// DispIds 1 to 5 must match the server's type library, because late-bound callers look up
        /// each method by this number.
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
