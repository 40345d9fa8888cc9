/*
 * Wraps a COM collection coclass of business-partner reconciliation objects. It is enumerable with
 * foreach, indexable through the default Item member, growable with Add, and exportable as XML or
 * described by a schema. Every extern member is forwarded by the runtime to the COM object and
 * each string is passed as a BSTR.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("A04791B1-5389-4196-882A-B3752F1D3592")]
    public class InternalReconciliationBPsClass : IInternalReconciliationBPs, InternalReconciliationBPs, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the COM new-enum id. The EnumeratorToEnumVariantMarshaler adapts the
        /// IEnumVARIANT the COM object returns into the IEnumerator that foreach needs.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Hands back the element the COM side creates, as an interface pointer of the element
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InternalReconciliationBP Add();
        /// <summary>
        /// Dispatch id 0 plus DefaultMember makes this the default member for late-bound callers.
        /// The index is marshalled as a VARIANT, so which index kinds are valid is up to the COM
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        public virtual extern InternalReconciliationBP Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern string GetXMLSchema();
    }
}
