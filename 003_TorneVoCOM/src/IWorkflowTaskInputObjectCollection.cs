/*
 * Declares a COM collection of workflow task input objects that supports foreach, default indexing
 * through Item, creating entries with Add, and XML export of the whole set.
 */
namespace TorneVoCOM
{
    using System;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, DefaultMember("Item"), TypeLibType(0x1040), Guid("7BF4B7EA-1546-441E-A2F8-58F8D00637A2")]
    public interface IWorkflowTaskInputObjectCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the new-enum member, hidden by the restricted flag (TypeLibFunc 1). The
        /// custom marshaler adapts the returned IEnumVARIANT to IEnumerator.
        /// </summary>
        [DispId(-4), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Item carries DispId 0, so it is the default member that DefaultMember("Item") names. Its
        /// index is marshaled as a VARIANT.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkflowTaskInputObject Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// The new element is returned as a COM interface pointer wrapped in a runtime callable
        /// wrapper.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkflowTaskInputObject Add();
        [DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
