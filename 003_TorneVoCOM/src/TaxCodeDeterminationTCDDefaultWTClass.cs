/*
 * Wraps a creatable COM object that holds one TaxCodeDeterminationTCDDefaultWT record, so managed
 * code can save it to, or load it from, XML text or a file. Each method is an extern call that the
 * runtime forwards to the COM server, so the XML format and file handling live there.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  /// <summary>
  /// The Guid is the CLSID used when this class is created with new, and it must match the
  /// registered server.
  /// </summary>
  [Guid("D7CE5C13-E33A-48F7-80F1-2568E661356B")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TaxCodeDeterminationTCDDefaultWTClass : ITaxCodeDeterminationTCDDefaultWT, TaxCodeDeterminationTCDDefaultWT
  {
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
