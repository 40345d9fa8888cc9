/*
 * Wraps a creatable COM collection of TaxCodeDeterminationTCDValue objects. Add returns a new
 * element owned by the server, Item and foreach read elements, Remove drops one by index, and the
 * XML methods export the collection as a whole. The class holds no managed fields, and every call
 * is forwarded to the COM object.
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
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [Guid("15A4B57E-0D38-44DB-9522-9FE7C140BEC9")]
  [ComImport]
  public class TaxCodeDeterminationTCDValuesClass : ITaxCodeDeterminationTCDValues, TaxCodeDeterminationTCDValues, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DispId(-4)]
    [TypeLibFunc(1)]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// DispId 0 plus DefaultMember("Item") make Item the default member. The vtIndex argument is
    /// marshalled as a VARIANT, so an int or a string passed here is boxed into it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDValue Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TaxCodeDeterminationTCDValue Add();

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
