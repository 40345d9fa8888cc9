/*
 * Declares the early-bound view of a COM collection of SeriesLine objects. Callers enumerate it
 * with foreach, read or remove an entry through a VARIANT index, append a new entry with Add, and
 * export the collection as XML. The runtime forwards each call to the COM object, so the member
 * order and dispatch ids must match the component's type library.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    [Guid("D5B65908-18C4-493A-B1F3-BC7987AF01DD"), ComImport, TypeLibType((short)4160), DefaultMember("Item")]
    public interface ISeriesLines : IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides IEnumerable.GetEnumerator so that foreach
        /// goes through this member.
        /// </summary>
        [TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeriesLine Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeriesLine Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
    }
}
