/*
 * Wraps a creatable COM collection of InventoryOpeningBalanceCCDNumber interfaces: Item looks one
 * up, Add returns one, and the whole collection can be written as XML or return a schema string.
 * Through IEnumerable, foreach runs over the COM enumerator.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because Item is named as DefaultMember and carries DispId 0, late-bound and indexer-style
    /// calls resolve to Item.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("3B962EC6-1AFB-4986-A4B2-F33145EFC177"), TypeLibType((short) 2)]
    public class InventoryOpeningBalanceCCDNumbersClass : IInventoryOpeningBalanceCCDNumbers, InventoryOpeningBalanceCCDNumbers, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM enumerator. The custom marshaler adapts IEnumVARIANT into an
        /// IEnumerator, and flag 1 restricts the method in the type library.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// vtIndex goes to COM as a VARIANT, so the accepted index types are set by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceCCDNumber Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceCCDNumber Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
