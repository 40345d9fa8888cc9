/*
 * Declares a COM collection of unit-of-measure entries for an inventory counting line. It supports
 * foreach enumeration, indexed access through Item, Add for a new entry that the caller then fills
 * in, Remove by index, and XML export with schema lookup. The member set and DispIds match the
 * batch number collection, so the same calling code pattern works for both.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4160), DefaultMember("Item"), Guid("E4AEC30C-F6DD-499B-A4BB-82CF68D7E6A4"), ComImport]
    public interface IInventoryCountingLineUoMs : IEnumerable
    {
        /// <summary>
        /// The reserved DispId -4 plus the custom marshaler turns the COM IEnumVARIANT into the
        /// IEnumerator that foreach needs, and new hides the inherited GetEnumerator.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 matching DefaultMember lets late-bound callers write the collection with an
        /// index directly. The VARIANT vtIndex is interpreted by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InventoryCountingLineUoM Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InventoryCountingLineUoM Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Remove takes the same VARIANT index as Item, and DispId 6 keeps it clear of the ids the
        /// collections share.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
    }
}
