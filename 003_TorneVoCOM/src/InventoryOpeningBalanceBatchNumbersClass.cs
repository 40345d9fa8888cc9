/*
 * Wraps a creatable COM collection whose Item and Add return InventoryOpeningBalanceBatchNumber
 * interfaces and which writes itself as XML to a file or string. Implementing IEnumerable lets
 * foreach walk the COM enumerator.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the default member, so
    /// late-bound callers can index the collection directly.
    /// </summary>
    [ComImport, DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), Guid("9E54C6A9-9D10-427F-A74E-D21EC7A09FA6"), TypeLibType((short) 2)]
    public class InventoryOpeningBalanceBatchNumbersClass : IInventoryOpeningBalanceBatchNumbers, InventoryOpeningBalanceBatchNumbers, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler turns the COM
        /// IEnumVARIANT into an IEnumerator, and TypeLibFunc flag 1 marks the method restricted in
        /// the type library.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The index is marshalled as a VARIANT, so any value the COM collection accepts can be
        /// passed as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceBatchNumber Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InventoryOpeningBalanceBatchNumber Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
