/*
 * Wraps a creatable COM collection whose Item and Add return InventoryOpeningBalanceParams
 * interfaces, and whose contents can be written as XML or described by a schema string.
 * Implementing IEnumerable lets foreach run over the COM enumerator.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Item is the default member through DefaultMember and DispId 0, so late-bound callers can
    /// index the collection without naming Item.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType((short) 2), Guid("47F641EA-D0F1-4537-BD21-E1C353655C13")]
    public class InventoryOpeningBalanceParamsCollectionClass : IInventoryOpeningBalanceParamsCollection, InventoryOpeningBalanceParamsCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enumerator id. The custom marshaler converts IEnumVARIANT to
        /// IEnumerator, and TypeLibFunc flag 1 marks the method restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The VARIANT-marshalled index accepts any object the COM collection can interpret.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceParams Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
