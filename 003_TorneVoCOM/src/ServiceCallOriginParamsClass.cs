/*
 * Wraps the COM class behind ServiceCallOriginParams. This type is returned by
 * AddServiceCallOrigin, taken by GetServiceCallOrigin and DeleteServiceCallOrigin, and handed out
 * by the collection's Item and Add. Like the other item wrappers, it only converts its state to
 * and from XML strings or files and supplies a schema string.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0A65D039-CEA5-4AA4-8F48-F5D6DA35737A")]
    [ComImport()]
    public class ServiceCallOriginParamsClass : IServiceCallOriginParams, ServiceCallOriginParams {
        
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
        /// The From methods return void, so a caller who fills a params object from XML must pass
        /// that same instance on to the service methods.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
