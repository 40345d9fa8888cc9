/*
 * Wraps the COM collection that GetAssetValuesList returns; its Item and Add members hand out
 * FixedAssetValues objects. It can be enumerated, indexed and written to XML, and it has no From
 * methods.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    using System;
[Guid("3C3DCC70-857C-4F2C-B9C3-43A7256B039E")]
[ComImport()]
[ClassInterface((short)0)]
[TypeLibType(2)]
[DefaultMember("Item")]
public class FixedAssetValuesParamsCollectionClass : IFixedAssetValuesParamsCollection, FixedAssetValuesParamsCollection, IEnumerable
{
   /// <summary>
   /// DispId -4 marks the COM enumerator. The custom marshaler adapts IEnumVARIANT to IEnumerator
   /// for foreach, and TypeLibFunc(1) hides it from type-library browsers.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [TypeLibFunc(1)]
   [DispId(-4)]
   [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
   public virtual extern IEnumerator GetEnumerator();
   /// <summary>
   /// Item is the default member through DispId 0 and DefaultMember. The index is marshalled as a
   /// VARIANT, so the COM class decides which kinds of index it accepts.
   /// </summary>
   [return: MarshalAs(UnmanagedType.Interface)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(0)]
   public virtual extern FixedAssetValues Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
   [DispId(2)]
   [return: MarshalAs(UnmanagedType.Interface)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern FixedAssetValues Add();
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(3)]
   public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
   [DispId(4)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [return: MarshalAs(UnmanagedType.BStr)]
   [DispId(5)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern string GetXMLSchema();}
}
