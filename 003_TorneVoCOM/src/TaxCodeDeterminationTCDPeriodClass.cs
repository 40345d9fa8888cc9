/*
 * Wraps a creatable COM object that holds one TaxCodeDeterminationTCDPeriod record and exposes
 * only its XML conversion. Strings travel as BSTRs, and the runtime forwards every extern call to
 * the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("9103B837-CE50-4C40-A8DE-6D5FD247C83F")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class TaxCodeDeterminationTCDPeriodClass : ITaxCodeDeterminationTCDPeriod, TaxCodeDeterminationTCDPeriod
  {
    /// <summary>
    /// DispIds 1 to 5 identify these methods for late-bound callers and must match the server's
    /// type library.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ToXMLString();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetXMLSchema();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
  }
}
