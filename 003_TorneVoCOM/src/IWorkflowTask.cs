/*
 * Declares a dual COM interface for a workflow task that serializes to an XML file or string,
 * reloads from either, and reports its XML schema.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, TypeLibType(0x1040), Guid("3BC4A6E4-FCC7-4CD7-8AA0-71AE9F912137")]
    public interface IWorkflowTask
    {
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native copy.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
