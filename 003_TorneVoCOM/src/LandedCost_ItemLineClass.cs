/*
 * Wraps a COM object that writes one landed-cost item line out as XML and reads it back in. The
 * class carries ComImport and a GUID, so constructing it with new asks COM to create the object
 * registered under that CLSID. Each extern member forwards its call through interop to the native
 * code. Strings cross as BSTRs, and a failing HRESULT returns to the caller as a .NET exception.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    [ComImport()]
    [Guid("438F04FE-3A92-426F-BD6C-29807B132A19")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LandedCost_ItemLineClass : ILandedCost_ItemLine, LandedCost_ItemLine {
        
        [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(0x00000003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// FromXMLFile reads from the path in bstrFileName, while FromXMLString takes the XML text
        /// itself, so loading from memory needs no temporary file.
        /// </summary>
        [DispId(0x00000004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In(), MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
