/*
 * Declares a dual COM interface for workflow task completion parameters. They serialize to an XML
 * file or string, load back from either, and expose their XML schema.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, Guid("3C483371-9943-485D-9B69-D045F1C9038F"), TypeLibType(0x1040)]
    public interface IWorkflowTaskCompleteParams
    {
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Loading goes through the COM object; without PreserveSig, failures arrive as
        /// COMException rather than as return codes.
        /// </summary>
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
