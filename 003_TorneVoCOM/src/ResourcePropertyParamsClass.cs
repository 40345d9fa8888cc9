/*
 * Wraps a creatable COM object for the parameters of one resource property, with the same XML read
 * and write methods as the other data classes. It is the argument
 * ResourcePropertiesServiceClass.Get takes. It is also the element type that
 * ResourcePropertyParamsCollectionClass returns from Item and Add.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("5412DB64-F218-4254-8E45-E8EBE3FA7245")]
public class ResourcePropertyParamsClass : IResourcePropertyParams, ResourcePropertyParams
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
    /// The file name and the XML text are marshaled as BSTRs, and any load error comes back as an
    /// exception from the returned HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
}
