/*
 * Declares a runtime callable wrapper for a creatable COM collection of ResourceParams objects.
 * Every method is extern, so the CLR forwards each call to the COM object activated from the class
 * Guid. A caller can walk the items with foreach, fetch one with Item, append one with Add, or
 * write the collection out as XML.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[Guid("5690B822-B6C7-452B-A820-6D4319F68E8A")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[DefaultMember("Item")]
public class ResourceParamsCollectionClass : IResourceParamsCollection, ResourceParamsCollection, IEnumerable
{
    /// <summary>
    /// DispId -4 is the standard COM enumerator slot. The custom marshaler turns the returned
    /// IEnumVARIANT into an IEnumerator, which lets C# foreach work. FRestricted hides this method
    /// from late-bound macro callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// DispId 0 makes Item the default member, matching DefaultMember on the class. vtIndex is
    /// marshaled as a VARIANT, so a boxed int or string keeps its type on the way in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceParams Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Add takes no argument and hands back the new element as a ResourceParams interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceParams Add();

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
