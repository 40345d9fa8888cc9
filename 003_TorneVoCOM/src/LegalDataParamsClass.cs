/*
 * Wraps a COM object for legal-data parameters that is saved to XML and restored from it. Nothing
 * is stored in the managed class, and each call goes through interop to the native object. Strings
 * cross as BSTRs, and failing HRESULTs become exceptions.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("9A0BF629-D6FA-4CD8-A7E7-2C57E0677593")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LegalDataParamsClass : ILegalDataParams, LegalDataParams {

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

        /// <summary>
        /// FromXMLString loads from XML text held in memory, and FromXMLFile reads the same kind of
        /// content from a path.
        /// </summary>
        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In(), MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
