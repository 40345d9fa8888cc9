/*
 * Declares a runtime callable wrapper for a creatable COM collection of ResourceWarehouse objects.
 * Unlike the params collections, it can also drop items through Remove. Every body is extern and
 * runs in the COM server. Callers iterate with foreach, index through Item, append through Add,
 * and export the set as XML.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("F4D2C7D5-19D2-4B91-AF44-96307ED1173B")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[DefaultMember("Item")]
public class ResourceWarehousesClass : IResourceWarehouses, ResourceWarehouses, IEnumerable
{
    /// <summary>
    /// DispId -4 marks the COM enumerator. The custom marshaler converts IEnumVARIANT to
    /// IEnumerator, and FRestricted hides the method from macro callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Item is the default member at DispId 0, and its VARIANT index accepts any boxed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceWarehouse Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceWarehouse Add();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ToXMLString();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetXMLSchema();

    /// <summary>
    /// Remove takes the same VARIANT index form as Item, so a value that works for Item can be
    /// passed here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
}
