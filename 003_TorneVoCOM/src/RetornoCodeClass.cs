/*
 * Wraps a creatable COM object named RetornoCode that round-trips through XML. The To methods
 * write it as a string or file, the From methods read it back, and GetXMLSchema returns a string.
 * All bodies are extern and execute in the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("E57AA648-0ADC-4146-A01E-19E0AB5C0A2D")]
[ClassInterface(ClassInterfaceType.None)]
public class RetornoCodeClass : IRetornoCode, RetornoCode
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ToXMLString();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetXMLSchema();

    /// <summary>
    /// Strings are marshaled as BSTRs, and a failed read is reported through the COM HRESULT as an
    /// exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
}
