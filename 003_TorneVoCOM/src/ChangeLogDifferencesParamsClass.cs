/*
 * Wraps a COM collection of ChangeLogDifferenceParams, the type that
 * ChangeLogsService.GetChangeLogDifferences returns. Add creates an element and returns it, Item
 * reads one element, and GetEnumerator lets foreach walk the elements. The collection serialises
 * to XML as a whole but has no From method, so it can only be written out.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Item") together with DispId(0) on Item makes Item the default member for
    /// late-bound and indexer-style access.
    /// </summary>
    [ComImport, Guid("45B16468-2569-43A8-A330-D6E7F5275CAD"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ChangeLogDifferencesParamsClass : IChangeLogDifferencesParams, ChangeLogDifferencesParams, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler turns the COM
        /// IEnumVARIANT into an IEnumerator, which is what makes foreach work. TypeLibFunc(1) marks
        /// the method restricted, which hides it from type browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the newly created element, so the caller fills it in place rather than building
        /// one and inserting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogDifferenceParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The index is marshalled as a VARIANT, so which kinds of key are accepted is decided by
        /// the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogDifferenceParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
