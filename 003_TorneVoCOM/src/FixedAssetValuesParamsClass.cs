/*
 * Wraps the COM fixed asset values params object that each FixedAssetItemsServiceClass method from
 * DispId 10 on takes as its first argument. Its extern methods forward to the COM class and
 * convert its state to and from XML.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("418CF798-C0FC-4E2F-BC9F-FD4E8C48CCC6")]
[TypeLibType(2)]
[ClassInterface((short)0)]
[ComImport()]
public class FixedAssetValuesParamsClass : IFixedAssetValuesParams, FixedAssetValuesParams
{
   [DispId(1)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(2)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [DispId(3)]
   [return: MarshalAs(UnmanagedType.BStr)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern string GetXMLSchema();
   /// <summary>
   /// The From methods load into this object and return nothing.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(4)]
   public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(5)]
   public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);}
}
