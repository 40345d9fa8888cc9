/*
 * Wraps a creatable COM object that holds one TaxCodeDeterminationTCDKeyField record and exposes
 * only XML conversion: save to a file or string, read the schema, or load from a file or string.
 * The runtime forwards each extern method to the server, and failures from the server surface as
 * managed exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [Guid("6B9B2C12-E184-4DB4-A7C9-E68168C79BAA")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class TaxCodeDeterminationTCDKeyFieldClass : ITaxCodeDeterminationTCDKeyField, TaxCodeDeterminationTCDKeyField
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

    /// <summary>
    /// The file name crosses as a BSTR marked [In], so the server reads it but passes nothing back
    /// through it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
  }
}
