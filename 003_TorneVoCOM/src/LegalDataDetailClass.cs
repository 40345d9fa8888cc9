/*
 * Wraps a COM object for one legal-data detail that round-trips through XML files or strings. The
 * managed class has no fields, and every member forwards through interop to the native object,
 * with strings marshaled as BSTRs. Native failures reach the caller as exceptions.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("B3DEEBBD-3798-43CD-9A29-1432782507D3")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LegalDataDetailClass : ILegalDataDetail, LegalDataDetail {

        /// <summary>
        /// ToXMLFile writes to the path given in bstrFileName and returns nothing, so an error is
        /// signalled only by an exception.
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
