/*
 * Wraps a creatable COM service for resource properties, with every body running in the COM server
 * reached through the class Guid. A caller gets a data object by enum through GetDataInterface, or
 * builds one from an XML file or string. It passes a ResourcePropertyParams to Get to receive a
 * ResourceProperty, and sends a ResourceProperty back through Update. GetList returns a
 * ResourcePropertyParamsCollection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[Guid("F8F54624-96EE-41BB-BD32-BC878C20F727")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
public class ResourcePropertiesServiceClass : IResourcePropertiesService, ResourcePropertiesService
{
    /// <summary>
    /// The result is typed only as IDispatch, so the caller casts it to the interface the chosen
    /// enum value stands for.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterface([In] ResourcePropertiesServiceDataInterfaces enumMSDI);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterfaceFromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterfaceFromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

    /// <summary>
    /// DispIds 10, 12 and 14 are the numbers that late-bound IDispatch calls resolve by, so they
    /// must stay as declared.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceProperty Get([In][MarshalAs(UnmanagedType.Interface)] ResourcePropertyParams pIResourcePropertyParams);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    public virtual extern void Update([In][MarshalAs(UnmanagedType.Interface)] ResourceProperty pIResourceProperty);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourcePropertyParamsCollection GetList();
}
