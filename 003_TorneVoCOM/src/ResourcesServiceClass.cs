/*
 * Wraps a creatable COM service for resources, with every call forwarded to the COM server from
 * the class Guid. GetDataInterface and its XML variants produce late-bound data objects. Get turns
 * a ResourceParams into a Resource, while Add stores a Resource and returns its ResourceParams.
 * Update and Delete take a Resource and a ResourceParams respectively. GetList yields a
 * ResourceParamsCollection, and CreateLinkedItem acts on a ResourceParams.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("28A2C0A3-2337-481B-88EB-FF88BB08681C")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class ResourcesServiceClass : IResourcesService, ResourcesService
{
    /// <summary>
    /// The ResourcesServiceDataInterfaces value picks the kind of object returned, typed only as
    /// IDispatch, so the caller must cast it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterface([In] ResourcesServiceDataInterfaces enumMSDI);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterfaceFromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object GetDataInterfaceFromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Resource Get([In][MarshalAs(UnmanagedType.Interface)] ResourceParams pIResourceParams);

    /// <summary>
    /// Add and Get mirror each other: Add takes a full Resource and returns ResourceParams, while
    /// Get takes ResourceParams and returns a Resource.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceParams Add([In][MarshalAs(UnmanagedType.Interface)] Resource pIResource);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    public virtual extern void Update([In][MarshalAs(UnmanagedType.Interface)] Resource pIResource);

    /// <summary>
    /// Delete identifies its target by ResourceParams, not by a Resource object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    public virtual extern void Delete([In][MarshalAs(UnmanagedType.Interface)] ResourceParams pIResourceParams);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ResourceParamsCollection GetList();

    /// <summary>
    /// CreateLinkedItem returns nothing, so any failure arrives only as an exception from the COM
    /// HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public virtual extern void CreateLinkedItem([In][MarshalAs(UnmanagedType.Interface)] ResourceParams pIResourceParams);
}
