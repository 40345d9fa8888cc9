/*
 * Wraps the COM fixed asset end balance object, which FixedAssetItemsServiceClass returns from
 * GetAssetEndBalance and takes back in UpdateAssetEndBalance. The extern methods forward to the
 * COM class and serialise its state as XML.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("B65C6F63-31A2-4563-B1C9-284066FB71EF")]
[ComImport()]
[ClassInterface((short)0)]
[TypeLibType(2)]
public class FixedAssetEndBalanceClass : IFixedAssetEndBalance, FixedAssetEndBalance
{
   [DispId(1)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   [DispId(2)]
   public virtual extern string ToXMLString();
   [DispId(3)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string GetXMLSchema();
   /// <summary>
   /// FromXMLFile and FromXMLString load into this object in place; nothing is returned.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(4)]
   public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [DispId(5)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);}
}
