/*
 * Wraps a COM collection object. Callers can walk it with foreach through GetEnumerator, pick an
 * element with Item, or append one with Add, which returns the new element. The whole collection
 * can also be exported as XML. Item is the default member, so late-bound callers can index the
 * object directly.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("4B310591-7DB5-48EE-BB34-A2F954D41897"), ComImport, DefaultMember("Item"), TypeLibType((short) 2)]
    public class BankChargesAllocationCodesParamsClass : IBankChargesAllocationCodesParams, BankChargesAllocationCodesParams, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator identifier, and TypeLibFunc 1 marks it as
        /// restricted. The custom marshaler wraps the COM IEnumVARIANT as an IEnumerator, which is
        /// what makes foreach work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the default value member, which matches the DefaultMember attribute on the
        /// class. The index is sent as a VARIANT, so the types it may hold are whatever the
        /// component accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankChargesAllocationCodeParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the newly added element as an interface pointer, so the caller can fill that
        /// element in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankChargesAllocationCodeParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern string GetXMLSchema();
    }
}
