/*
 * Gives .NET a creatable COM route stage object whose only members are XML conversions, each an
 * extern call that the runtime forwards to COM. ToXMLFile and ToXMLString export the stage,
 * FromXMLFile and FromXMLString load it, and GetXMLSchema returns the schema text.
 * RouteStagesServiceClass returns this type from Get and takes it in Add and Update.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("66DE723C-8A6F-41FA-AD33-6F4BBCAF4E8A")]
    [ComImport()]
    public class RouteStageClass : IRouteStage, RouteStage {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// FromXMLString takes the XML text itself, while FromXMLFile takes a file path.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
