/*
 * Wraps the COM collection of ChangeLogParams that ChangeLogsService.GetChangeLog returns.
 * Elements are reached through Item or foreach, and Add appends a new element and returns it. The
 * whole collection can be written to an XML file or string, and GetXMLSchema gives its schema, but
 * it cannot be read back from XML.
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
    /// Item, at DispId 0, is declared the default member, so COM clients can index the collection
    /// without naming Item.
    /// </summary>
    [ComImport, Guid("AE08D2F8-6EBB-42BA-9226-FD68AC457294"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ChangeLogsParamsClass : IChangeLogsParams, ChangeLogsParams, IEnumerable
    {
        /// <summary>
        /// This is the standard new-enumerator DispId. The marshaler adapts the COM IEnumVARIANT to
        /// IEnumerator so that foreach works. The restricted flag hides it from browsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The element is created by the COM collection itself, so there is no overload that
        /// inserts an existing ChangeLogParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogParams Add();
        /// <summary>
        /// vtIndex crosses as a VARIANT; accepted index types and range are enforced by COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
