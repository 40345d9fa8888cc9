/*
 * Wraps a creatable COM collection whose elements are TaxCodeDeterminationParams objects. Add
 * returns a new element from the server, Item and foreach reach existing ones, and ToXMLFile,
 * ToXMLString and GetXMLSchema export the whole set. All calls are forwarded to the COM object,
 * which keeps the elements.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [ClassInterface(ClassInterfaceType.None)]
  [DefaultMember("Item")]
  [Guid("FC78A30F-5B21-4311-B9C3-7C684E870590")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class TaxCodeDeterminationsParamsClass : ITaxCodeDeterminationsParams, TaxCodeDeterminationsParams, IEnumerable
  {
    /// <summary>
    /// DispId -4 with the custom marshaler turns the server's IEnumVARIANT into an IEnumerator for
    /// foreach, and TypeLibFunc(1) marks the method restricted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(1)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Item is the default member via DispId 0, and its index is passed as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationParams Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationParams Add();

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
  }
}
