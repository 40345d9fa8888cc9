/*
 * Wraps a COM collection of CheckLine objects. Add creates a line and returns it for filling in,
 * Item fetches one by a VARIANT index, and GetEnumerator supports foreach. The collection can be
 * written to an XML file or string, and GetXMLSchema describes it, but it has no XML loader.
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
    /// DefaultMember("Item") pairs with DispId(0) on Item, making Item the default member for
    /// late-bound callers.
    /// </summary>
    [ComImport, Guid("6719EA66-D6B5-4509-ABC0-E16BDC730623"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CheckLinesClass : ICheckLines, CheckLines, IEnumerable
    {
        /// <summary>
        /// The new CheckLine is created inside the COM collection and returned, so edits to it
        /// affect the collection's element.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckLine Add();
        /// <summary>
        /// The standard new-enumerator DispId. The custom marshaler wraps the COM IEnumVARIANT as
        /// an IEnumerator so foreach works, and TypeLibFunc(1) hides the method from browsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshalled as a VARIANT; how it is interpreted is decided by COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }
}
