/*
 * Connects .NET callers to a COM service for QueryAuthGroup records through runtime-implemented
 * extern calls. Three factory methods return late-bound objects marshalled from IDispatch: one
 * chosen by a QueryAuthGroupServiceDataInterfaces value, one read from an XML file and one parsed
 * from an XML string. The other methods are typed. Add and Update take a QueryAuthGroup, while Get
 * and Remove identify a record by a QueryAuthGroupParams. GetQueryAuthGroupList returns the
 * collection type that QueryAuthGroupCollectionClass implements.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface((short) 0), Guid("CBAB3CCA-A137-4FF2-A166-31A6E459ED6F"), TypeLibType((short) 2)]
    public class QueryAuthGroupServiceClass : IQueryAuthGroupService, QueryAuthGroupService
    {
        /// <summary>
        /// The result is plain object, so the caller casts it to the interface that enumMSDI names.
        /// For example, qagsQueryAuthGroup (value 2) pairs with QueryAuthGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] QueryAuthGroupServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Takes a QueryAuthGroup and returns another QueryAuthGroup reference. Use the returned
        /// reference for any later work on the added record.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern QueryAuthGroup AddQueryAuthGroup([In, MarshalAs(UnmanagedType.Interface)] QueryAuthGroup pIQueryAuthGroup);
        /// <summary>
        /// The lookup key is a QueryAuthGroupParams rather than a plain ID, so build or load one,
        /// for example with FromXMLString, before calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern QueryAuthGroup GetQueryAuthGroup([In, MarshalAs(UnmanagedType.Interface)] QueryAuthGroupParams pIQueryAuthGroupParams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern QueryAuthGroupCollection GetQueryAuthGroupList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void UpdateQueryAuthGroup([In, MarshalAs(UnmanagedType.Interface)] QueryAuthGroup pIQueryAuthGroup);
        /// <summary>
        /// Identifies the record with the same QueryAuthGroupParams type that GetQueryAuthGroup
        /// takes, not with a QueryAuthGroup.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveQueryAuthGroup([In, MarshalAs(UnmanagedType.Interface)] QueryAuthGroupParams pIQueryAuthGroupParams);
    }
}
