/*
 * Wraps a creatable COM collection whose Item and Add return InventoryOpeningBalanceLine
 * interfaces and which can write itself as XML or return a schema string. IEnumerable lets managed
 * code walk it with foreach.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With DefaultMember("Item") and DispId 0 on Item, indexing the object calls Item.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("C5D685DC-D830-41E1-B0CE-8774AB2EF786"), TypeLibType((short) 2)]
    public class InventoryOpeningBalanceLinesClass : IInventoryOpeningBalanceLines, InventoryOpeningBalanceLines, IEnumerable
    {
        /// <summary>
        /// Id -4 is the standard enumerator dispatch id. The custom marshaler wraps the COM
        /// IEnumVARIANT as an IEnumerator, and flag 1 restricts the method.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The index is sent as a VARIANT, so what it may hold is decided by the COM collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceLine Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceLine Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
