/*
 * Declares a dual COM interface for a workflow task input object that converts to and from XML, in
 * a file or a string, and returns its schema.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, TypeLibType(0x1040), Guid("D7015F7C-E8E6-4F4B-A5A8-19EF2490DCAC")]
    public interface IWorkflowTaskInputObject
    {
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The returned BSTR is converted to a managed string, and the marshaler releases the
        /// native one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
