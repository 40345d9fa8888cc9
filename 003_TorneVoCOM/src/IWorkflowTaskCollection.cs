/*
 * Declares a COM collection of workflow tasks. .NET code can walk it with foreach, index it
 * through Item, grow it with Add, and serialize the whole set to XML.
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
    
    [ComImport, Guid("A71A74F9-1059-48D4-816D-38433680E35A"), TypeLibType(0x1040), DefaultMember("Item")]
    public interface IWorkflowTaskCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum id, and TypeLibFunc 1 marks it restricted. The custom
        /// marshaler wraps the native IEnumVARIANT as an IEnumerator so that foreach works.
        /// </summary>
        [TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes Item the default member, matching DefaultMember. The index is passed as a
        /// VARIANT, so its accepted types are up to the callee.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        WorkflowTask Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkflowTask Add();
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
