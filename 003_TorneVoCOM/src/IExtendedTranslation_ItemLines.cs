/*
 * Declares the COM collection of extended translation item lines. Lines can be enumerated with
 * foreach, fetched by index, created with Add and removed by index. The whole collection can also
 * be written to XML and return its schema. Unlike a single line, the collection has no member that
 * loads it from XML.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("323B7F1F-31D3-45CE-A325-B81187DA9C0C"), DefaultMember("Item"), TypeLibType((short) 0x1040)]
    public interface IExtendedTranslation_ItemLines : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum member. The custom marshaler wraps the returned COM
        /// enumerator as a .NET IEnumerator, which is what lets foreach walk the lines.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member. The index travels as
        /// a VARIANT, so the COM object decides which index types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtendedTranslation_ItemLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes no argument, creates the line inside the collection and returns it for the caller
        /// to fill in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtendedTranslation_ItemLine Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
}
