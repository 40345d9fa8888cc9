/*
 * Wraps a COM object for legal data that writes itself out as XML and reads XML back in. The
 * managed class has no fields, and each extern member passes straight through interop to the
 * native object, which holds the data. String arguments and results are BSTRs.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("65BDBFCE-903B-43E2-98FD-8B46471141BD")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LegalDataClass : ILegalData, LegalData {
        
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
        /// FromXMLFile loads from a file path, while FromXMLString takes the XML text itself.
        /// GetXMLSchema returns a schema as a string that can be used to check that text before it
        /// is loaded.
        /// </summary>
        [DispId(0x00000004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In(), MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
