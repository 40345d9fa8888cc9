/*
 * Wraps a creatable COM collection of TaxCodeDeterminationTCDDefaultWT objects. Add returns the
 * new element for the caller to fill in, Item and foreach read elements, Remove drops one, and the
 * XML methods export the whole set. Every call is forwarded to the COM server, which owns the
 * elements and their order.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [ComImport]
  [Guid("2BF40207-BF29-4E2C-A75A-561E18995A01")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [DefaultMember("Item")]
  [ClassInterface(ClassInterfaceType.None)]
  public class TaxCodeDeterminationTCDDefaultWTsClass : ITaxCodeDeterminationTCDDefaultWTs, TaxCodeDeterminationTCDDefaultWTs, IEnumerable
  {
    /// <summary>
    /// DispId -4 is the COM new-enum slot. The custom marshaler turns the server's IEnumVARIANT
    /// into an IEnumerator so foreach works, and TypeLibFunc(1) marks the method restricted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(1)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// DispId 0 with DefaultMember makes Item the default member, so late-bound callers can index
    /// the collection directly; vtIndex travels as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDDefaultWT Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDDefaultWT Add();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ToXMLString();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetXMLSchema();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
  }
}
