/*
 * Declares a dual COM interface for workflow approval task list parameters that round-trip through
 * XML. They can be written to a file or string, reloaded from either, and described by a schema
 * string.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, Guid("E7D0F1A2-DD5D-419C-8416-9FC52C3DFCE4"), TypeLibType(0x1040)]
    public interface IWorkflowApprovalTaskListParams
    {
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        string GetXMLSchema();
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the load surfaces as an exception.
        /// </summary>
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
