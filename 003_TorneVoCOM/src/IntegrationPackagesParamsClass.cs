/*
 * Wraps a COM collection coclass of package parameter objects. It can be walked with foreach,
 * indexed through its default Item member, extended with Add, and written out as XML or described
 * by a schema. The runtime forwards each extern member to the COM object and turns the COM
 * enumerator into a .NET IEnumerator.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("385E0B7E-4896-47E6-AA4D-AB3F0EA8355C"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None)]
    public class IntegrationPackagesParamsClass : IIntegrationPackagesParams, IntegrationPackagesParams, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT so foreach works, and the restricted flag hides the member from object
        /// browsers.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the element created by the COM side as an interface pointer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IntegrationPackageParams Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Dispatch id 0 together with DefaultMember makes Item the default member, so Basic-style
        /// code can write collection(index). The index travels as a VARIANT, so which index types
        /// are accepted is decided by the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IntegrationPackageParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern string ToXMLString();
    }
}
