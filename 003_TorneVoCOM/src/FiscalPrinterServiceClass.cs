/*
 * Wraps the COM fiscal printer service as a runtime callable wrapper whose extern methods forward
 * to the COM class named by the Guid. Three methods return data objects as IDispatch values for
 * callers to cast; each is chosen by a FiscalPrinterServiceDataInterfaces value or read from XML.
 * AddFiscalPrinter turns a FiscalPrinter into a FiscalPrinterParams, the type GetFiscalPrinter and
 * DeleteFiscalPrinter take. GetFiscalPrinterList returns a FiscalPrintersParams collection.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("51FD2E4E-6BB3-4E4A-9F62-1E95AFAC16A4")]
[TypeLibType(2)]
[ComImport()]
[ClassInterface((short)0)]
public class FiscalPrinterServiceClass : IFiscalPrinterService, FiscalPrinterService
{
   [DispId(1)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern object GetDataInterface([In] FiscalPrinterServiceDataInterfaces enumMSDI);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   [DispId(2)]
   public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(3)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
   /// <summary>
   /// DispIds 10 to 14 do not line up with the financial-years service: here 10 is the getter and
   /// 11 the add, so late-bound callers cannot reuse those numbers across services.
   /// </summary>
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.Interface)]
   [DispId(10)]
   public virtual extern FiscalPrinter GetFiscalPrinter([In, MarshalAs(UnmanagedType.Interface)] FiscalPrinterParams pIFiscalPrinterParams);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(11)]
   [return: MarshalAs(UnmanagedType.Interface)]
   public virtual extern FiscalPrinterParams AddFiscalPrinter([In, MarshalAs(UnmanagedType.Interface)] FiscalPrinter pIFiscalPrinter);
   [DispId(12)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void UpdateFiscalPrinter([In, MarshalAs(UnmanagedType.Interface)] FiscalPrinter pIFiscalPrinter);
   [DispId(13)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void DeleteFiscalPrinter([In, MarshalAs(UnmanagedType.Interface)] FiscalPrinterParams pIFiscalPrinterParams);
   [return: MarshalAs(UnmanagedType.Interface)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(14)]
   public virtual extern FiscalPrintersParams GetFiscalPrinterList();}
}
