/*
 * Wraps the COM class behind the ServiceCallOrigin interface. ServiceCallOriginsServiceClass
 * returns it from GetServiceCallOrigin and takes it in AddServiceCallOrigin and
 * UpdateServiceCallOrigin. Its members move the object's content to and from XML text or files as
 * BSTR strings, and GetXMLSchema returns another string beside them.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AC388829-78AF-4297-973E-CC26057B737D")]
    [ComImport()]
    public class ServiceCallOriginClass : IServiceCallOrigin, ServiceCallOrigin {
        
        /// <summary>
        /// bstrFileName is passed to the server as is; where the path resolves and what happens
        /// when a write fails is decided by the COM object.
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
        
        /// <summary>
        /// FromXMLFile and FromXMLString return nothing, so anything they load can only show up in
        /// this same object.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
