/*
 * Wraps a single COM items-line object whose contents can be written to XML as a file or string
 * and read back from XML. The runtime forwards each extern stub to the COM instance, marshals
 * strings as BSTR and raises exceptions on failing HRESULTs. BlanketAgreements_ItemsLines returns
 * elements of this type from Item and Add.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// Because of ComImport plus Guid, construction goes through COM class activation with that id,
    /// so the class must be registered first.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Runtime.InteropServices.Guid("1C485004-89C3-4E4F-A043-697986E0D571")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreements_ItemsLineClass : BlanketAgreements_ItemsLine, global::TorneVoCOM.IBlanketAgreements_ItemsLine
    {
        /// <summary>
        /// The file name is passed as a BSTR, and any error writing the file is reported by the COM
        /// object through an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(1)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The returned BSTR is turned into a managed string, and a null BSTR gives null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text as a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads state from the XML file at the given path. Rejected input surfaces as an
        /// exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(4)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Accepts the XML text itself. A null argument crosses as a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(5)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
