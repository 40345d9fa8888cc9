/*
 * Wraps the COM fiscal printer data object, the type the fiscal printer service adds, updates and
 * returns. Its extern methods forward to the COM class named by the Guid and move the object's
 * state to and from XML.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("45AB7F3E-1623-4EF8-8901-6BB66BA6A03D")]
[ComImport()]
[TypeLibType(2)]
[ClassInterface((short)0)]
public class FiscalPrinterClass : IFiscalPrinter, FiscalPrinter
{
   [DispId(1)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(2)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [return: MarshalAs(UnmanagedType.BStr)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(3)]
   public virtual extern string GetXMLSchema();
   /// <summary>
   /// The From methods fill this existing object and return nothing.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(4)]
   public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(5)]
   public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);}
}
