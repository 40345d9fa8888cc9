/*
 * Declares a dual COM interface for a workflow task output object that writes itself as XML to a
 * file or string, reads back from either, and supplies its XML schema.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, TypeLibType(0x1040), Guid("8F69857C-B532-4959-B844-9CD1D7163291")]
    public interface IWorkflowTaskOutputObject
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
        /// A failing HRESULT from the load becomes a managed exception, because PreserveSig is not
        /// applied.
        /// </summary>
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
