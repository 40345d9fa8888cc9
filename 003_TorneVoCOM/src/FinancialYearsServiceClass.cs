/*
 * Wraps a COM service for financial years. The class is a runtime callable wrapper, so each extern
 * method has no managed body and the runtime forwards the call to the COM class named by the Guid.
 * Three methods return data objects as late-bound IDispatch values, which callers cast; the object
 * is picked by a FinancialYearsServiceDataInterfaces value or built from XML. The other methods
 * pass FinancialYear and FinancialYearParams objects across. AddFinancialYear returns a
 * FinancialYearParams, the same type that GetFinancialYear and DeleteFinancialYear take.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
/// <summary>
/// TypeLibType(2) marks the coclass creatable, and ClassInterface((short)0) generates no class
/// interface.
/// </summary>
[Guid("1870838E-C4B4-4ACB-A0F8-FD98EE7673F6")]
[ComImport()]
[TypeLibType(2)]
[ClassInterface((short)0)]
public class FinancialYearsServiceClass : IFinancialYearsService, FinancialYearsService
{
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(1)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   public virtual extern object GetDataInterface([In] FinancialYearsServiceDataInterfaces enumMSDI);
   [DispId(2)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [DispId(3)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
   [DispId(10)]
   [return: MarshalAs(UnmanagedType.Interface)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern FinancialYearParams AddFinancialYear([In, MarshalAs(UnmanagedType.Interface)] FinancialYear pIFinancialYear);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [DispId(11)]
   public virtual extern void UpdateFinancialYear([In, MarshalAs(UnmanagedType.Interface)] FinancialYear pIFinancialYear);
   [DispId(12)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void DeleteFinancialYear([In, MarshalAs(UnmanagedType.Interface)] FinancialYearParams pIFinancialYearParams);
   [DispId(13)]
   [return: MarshalAs(UnmanagedType.Interface)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern FinancialYear GetFinancialYear([In, MarshalAs(UnmanagedType.Interface)] FinancialYearParams pIFinancialYearParams);
   [DispId(14)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.Interface)]
   public virtual extern FinancialYearsParams GetFinancialYearList();}
}
