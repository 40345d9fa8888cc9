/*
 * Declares the COM collection of ServiceCallOriginParams. Callers enumerate it with foreach, fetch
 * an entry through a VARIANT index via the default Item member, append a new entry with Add, and
 * export the whole collection as XML. The runtime forwards every call, so the member order and
 * dispatch ids must match the component.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    [Guid("13B1D6B4-A9ED-4787-8B8B-24AAE9525342"), ComImport, TypeLibType((short)4160), DefaultMember("Item")]
    public interface IServiceCallOriginParamsCollection : IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard new-enum id. The custom marshaler turns the COM
        /// IEnumVARIANT into an IEnumerator, and new hides the inherited GetEnumerator so that
        /// foreach uses this one.
        /// </summary>
        [TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Dispatch id 0 makes Item the default member. The index is passed as a VARIANT, so any
        /// value the COM object accepts can be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallOriginParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceCallOriginParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
