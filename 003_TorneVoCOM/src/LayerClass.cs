/*
 * Wraps a COM object for a single layer that can be saved to XML, as a file or a string, and
 * loaded from either. The class has no fields and forwards every call through interop, with
 * strings marshaled as BSTRs. A failing HRESULT surfaces as a .NET exception.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("ABCF9B92-C676-4369-A84F-1A7B29838E4E")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LayerClass : ILayer, Layer {

        /// <summary>
        /// ToXMLFile writes to the path in bstrFileName and returns nothing, so a write failure
        /// shows up only as an exception.
        /// </summary>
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

        [DispId(0x00000004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In(), MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
