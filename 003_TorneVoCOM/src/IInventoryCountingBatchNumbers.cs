/*
 * Declares a COM collection of inventory counting batch number entries. foreach walks it and Item
 * reads one entry by a VARIANT index. Add takes no argument and returns a new entry for the caller
 * to fill in, and Remove drops one entry by the same kind of index. The whole list can also be
 * written as XML, and its schema can be fetched.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("79485A51-505D-4405-BD34-A6F335A823B6"), DefaultMember("Item")]
    public interface IInventoryCountingBatchNumbers : IEnumerable
    {
        /// <summary>
        /// The marshaler exposes the COM object's IEnumVARIANT as an IEnumerator at the reserved
        /// DispId -4, and the new modifier makes foreach use it instead of the IEnumerable member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 and DefaultMember("Item") make this the default member, so late-bound callers
        /// can index the collection directly.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InventoryCountingBatchNumber Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InventoryCountingBatchNumber Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Remove uses the same VARIANT index form as Item. Its DispId 6 follows the XML members,
        /// so DispIds 0 and 2 to 5 keep the same meaning as in the other collections here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
}
