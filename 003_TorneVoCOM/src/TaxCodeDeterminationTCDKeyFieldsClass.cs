/*
 * Wraps a creatable COM collection of TaxCodeDeterminationTCDKeyField objects. Add asks the server
 * for a new element and returns it for the caller to fill in. Item and the enumerator read
 * elements back, Remove drops one, and the XML methods serialize the whole collection. The
 * collection state lives in the COM object, so these methods keep no managed state.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [Guid("FA7A61F1-80CC-42C6-B751-F6180BF0121A")]
  [DefaultMember("Item")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class TaxCodeDeterminationTCDKeyFieldsClass : ITaxCodeDeterminationTCDKeyFields, TaxCodeDeterminationTCDKeyFields, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(1)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Item is the default member (DispId 0), so late-bound code can write coll(i). The index is a
    /// VARIANT, and which kinds of index the server accepts is up to the server.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDKeyField Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDKeyField Add();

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
