/*
 * Declares a COM collection of Intrastat configuration params objects. Callers walk it with
 * foreach or index it through Item, can append an entry with Add, and can write the whole list as
 * XML or fetch its schema. It has no FromXML members, so through this contract the list can be
 * serialized but not loaded back.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), TypeLibType((short) 4160), Guid("7337AF41-D9FE-4C73-AEA5-83A663DA9B36")]
    public interface IIntrastatConfigurationCollectionParams : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumeration slot. The custom marshaler wraps the
        /// IEnumVARIANT the object returns as an IEnumerator, and the new modifier makes foreach
        /// bind to this member rather than the inherited one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member. vtIndex travels as a
        /// VARIANT, so which index types are accepted is decided by the COM object, not here.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.IntrastatConfigurationParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.IntrastatConfigurationParams Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
