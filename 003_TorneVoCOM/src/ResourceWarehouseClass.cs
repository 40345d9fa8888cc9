/*
 * Wraps a creatable COM object for one resource warehouse that moves through XML. ToXMLString and
 * ToXMLFile emit it, FromXMLString and FromXMLFile load it, and GetXMLSchema returns a string.
 * ResourceWarehousesClass holds instances of this type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("C540D679-6A00-40D3-8906-2E586207EB72")]
[ClassInterface(ClassInterfaceType.None)]
public class ResourceWarehouseClass : IResourceWarehouse, ResourceWarehouse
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
    /// The file path is passed as a BSTR, and a failing load surfaces as an exception built from
    /// the COM HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
}
