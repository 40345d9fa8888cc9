/*
 * Gives .NET code a COM-created collection of QueryAuthGroup items, returned by
 * QueryAuthGroupServiceClass.GetQueryAuthGroupList. Calls go through runtime-implemented externs
 * to the COM class named by the Guid. Add creates an element, Item fetches one by index, and
 * foreach walks the set. ToXMLFile and ToXMLString write the whole set out, and GetXMLSchema
 * returns the schema text. No data is held on the .NET side.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), TypeLibType((short) 2), ClassInterface((short) 0), Guid("428B126B-D0B5-47D8-84E7-539296C39AA2")]
    public class QueryAuthGroupCollectionClass : IQueryAuthGroupCollection, QueryAuthGroupCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enumerator slot, and the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so that foreach works. TypeLibFunc 1 marks the method
        /// as restricted.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 plus DefaultMember makes this the default member. vtIndex is sent as a VARIANT,
        /// so the boxed type of the argument decides how COM reads the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern QueryAuthGroup Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes no arguments, so the caller works with the new element through the QueryAuthGroup
        /// reference it returns.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern QueryAuthGroup Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
