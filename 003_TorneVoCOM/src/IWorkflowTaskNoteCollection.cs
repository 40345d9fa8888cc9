/*
 * Declares a COM collection of workflow task notes. Managed callers enumerate it with foreach,
 * fetch notes through the default Item member, add new notes, and export the set as XML.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, Guid("BAF7BD94-A7A8-4705-8371-2042F63F7CB3"), TypeLibType(0x1040), DefaultMember("Item")]
    public interface IWorkflowTaskNoteCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// The special DispId -4 plus the restricted TypeLibFunc flag mark the enumerator. The
        /// custom marshaler exposes the native IEnumVARIANT as an IEnumerator for foreach.
        /// </summary>
        [TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the default dispatch member, agreeing with DefaultMember("Item"); the index
        /// crosses as a VARIANT.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkflowTaskNote Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkflowTaskNote Add();
        [DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        string GetXMLSchema();
    }
}
