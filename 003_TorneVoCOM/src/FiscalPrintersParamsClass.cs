/*
 * Wraps the COM collection of FiscalPrinterParams that GetFiscalPrinterList returns. It can be
 * enumerated, indexed, grown with Add and written to XML, and it offers no From methods to load
 * XML back.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    using System;
[Guid("A17FA640-7FAC-453E-A20A-C0F3DEC56DEC")]
[TypeLibType(2)]
[DefaultMember("Item")]
[ClassInterface((short)0)]
[ComImport()]
public class FiscalPrintersParamsClass : IFiscalPrintersParams, FiscalPrintersParams, IEnumerable
{
   /// <summary>
   /// DispId -4 is the COM new-enum slot. The custom marshaler turns the returned IEnumVARIANT into
   /// an IEnumerator so foreach works, and TypeLibFunc(1) hides the member.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
   [DispId(-4)]
   [TypeLibFunc(1)]
   public virtual extern IEnumerator GetEnumerator();
   /// <summary>
   /// DispId 0 together with DefaultMember makes Item the default member; the index travels as a
   /// VARIANT.
   /// </summary>
   [DispId(0)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.Interface)]
   public virtual extern FiscalPrinterParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
   [return: MarshalAs(UnmanagedType.Interface)]
   [DispId(2)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern FiscalPrinterParams Add();
   [DispId(3)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
   [DispId(4)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [return: MarshalAs(UnmanagedType.BStr)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(5)]
   public virtual extern string GetXMLSchema();}
}
