/*
 * Wraps a registered COM collection of PM_OpenIssueData elements. Using new creates it through COM
 * from the CLSID in the Guid attribute, and the runtime sends each extern call to the matching
 * member of the implemented interfaces. foreach goes through GetEnumerator, Item looks up an
 * element by a VARIANT index, and the XML methods exchange BSTR strings.
 */
namespace TorneVoCOM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("EAF5F9FB-6F69-4833-BC8B-9F128FA2947D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("Item")]
    public class PM_OpenIssuesCollectionClass : IPM_OpenIssuesCollection, PM_OpenIssuesCollection, System.Collections.IEnumerable {
        /// <summary>
        /// FRestricted hides this member from type-library browsers and scripting clients, but
        /// managed foreach still calls it through IEnumerable. Elements arrive as objects that must
        /// be cast to PM_OpenIssueData.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_OpenIssueData Item([MarshalAs(UnmanagedType.Struct)] [In()] object vtIndex);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_OpenIssueData Add();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and then frees it.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
