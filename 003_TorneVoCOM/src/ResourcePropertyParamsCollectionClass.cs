/*
 * Declares a runtime callable wrapper for a creatable COM collection of ResourcePropertyParams
 * items; ResourcePropertiesServiceClass.GetList returns this collection type. All members are
 * extern and run in the COM server. Items are reached by foreach, by the default Item member, or
 * by Add. The whole set can be written to an XML string or file.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[Guid("DADF0708-578B-48A4-AD8E-CB5AF7245B07")]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[DefaultMember("Item")]
public class ResourcePropertyParamsCollectionClass : IResourcePropertyParamsCollection, ResourcePropertyParamsCollection, IEnumerable
{
    /// <summary>
    /// DispId -4 is the COM new-enum slot. The marshaler adapts the server's IEnumVARIANT to
    /// IEnumerator for foreach, and FRestricted keeps it out of late-bound listings.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// As the default member at DispId 0, Item is what late-bound callers reach by indexing. Its
    /// argument travels as a VARIANT, so either a number or a string can be passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourcePropertyParams Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Creates and returns a new item without arguments, typed as the ResourcePropertyParams
    /// interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourcePropertyParams Add();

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
}
