/*
 * Declares a dual COM interface for a workflow task note. The note can be saved as XML to a file
 * or string, restored from either, and described by its schema.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, Guid("AE84776B-D7A0-4D9F-9555-EDCB0A40BB01"), TypeLibType(0x1040)]
    public interface IWorkflowTaskNote
    {
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        string GetXMLSchema();
        /// <summary>
        /// With PreserveSig unset, an error HRESULT from this load is raised as an exception in
        /// managed code.
        /// </summary>
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
