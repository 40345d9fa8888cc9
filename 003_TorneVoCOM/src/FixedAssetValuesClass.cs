/*
 * Wraps the COM fixed asset values object, which is the item type of
 * FixedAssetValuesParamsCollectionClass. Its extern methods forward to the COM class named by the
 * Guid and write its state to XML or read it back.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("FAC2D191-0CCB-4516-BE85-85386775AA84")]
[ComImport()]
[ClassInterface((short)0)]
[TypeLibType(2)]
public class FixedAssetValuesClass : IFixedAssetValues, FixedAssetValues
{
   /// <summary>
   /// File names and XML text are passed as BSTR strings.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(1)]
   public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(2)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [DispId(3)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string GetXMLSchema();
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(4)]
   public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [DispId(5)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);}
}
