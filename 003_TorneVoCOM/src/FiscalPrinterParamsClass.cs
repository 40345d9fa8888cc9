/*
 * Wraps the COM fiscal printer params object that FiscalPrinterServiceClass returns from
 * AddFiscalPrinter and takes in GetFiscalPrinter and DeleteFiscalPrinter. Its extern methods
 * forward to the COM class and save or load its state as XML.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("E349FE56-AAD0-4539-822C-05E3D02AD690")]
[TypeLibType(2)]
[ComImport()]
[ClassInterface((short)0)]
public class FiscalPrinterParamsClass : IFiscalPrinterParams, FiscalPrinterParams
{
   /// <summary>
   /// File names and XML text cross as BSTR strings through the MarshalAs attributes.
   /// </summary>
   [DispId(1)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [DispId(2)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.BStr)]
   public virtual extern string ToXMLString();
   [return: MarshalAs(UnmanagedType.BStr)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(3)]
   public virtual extern string GetXMLSchema();
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(4)]
   public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(5)]
   public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);}
}
