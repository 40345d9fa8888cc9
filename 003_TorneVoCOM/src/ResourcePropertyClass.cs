/*
 * Wraps a creatable COM object for one resource property that round-trips through XML. ToXMLString
 * and ToXMLFile write it out, FromXMLString and FromXMLFile read it back, and GetXMLSchema returns
 * a string. ResourcePropertiesServiceClass.Get returns this type and Update takes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("7EB343CA-C472-4146-AB75-1B12D1A1DA74")]
public class ResourcePropertyClass : IResourceProperty, ResourceProperty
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
    /// Both From methods return nothing and report failure only through a COM HRESULT, which the
    /// CLR raises as an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
}
