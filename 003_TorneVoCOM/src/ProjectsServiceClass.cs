/*
 * Connects .NET callers to a COM project service through runtime-implemented extern calls. Three
 * factory methods return late-bound objects marshalled from IDispatch: one picked by a
 * ProjectsServiceDataInterfaces value, one read from an XML file and one parsed from an XML
 * string. The other methods work on typed interfaces, and their signatures link them. AddProject
 * takes a Project and returns a ProjectParams, and GetProject and DeleteProject take a
 * ProjectParams. GetProjectList returns a ProjectsParams collection, which ProjectsParamsClass
 * implements.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface((short) 0), Guid("74598C2A-7868-4A07-83CE-229328FD3A11"), ComImport, TypeLibType((short) 2)]
    public class ProjectsServiceClass : IProjectsService, ProjectsService
    {
        /// <summary>
        /// The result is typed only as object, so the caller casts it to the interface that
        /// enumMSDI names. For example, psProjectsParams (value 1) pairs with ProjectsParams.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] ProjectsServiceDataInterfaces enumMSDI);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Keep the ProjectParams this returns if the project will later be read back with
        /// GetProject or removed with DeleteProject, because both of those take that type.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectParams AddProject([In, MarshalAs(UnmanagedType.Interface)] Project pIProject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void UpdateProject([In, MarshalAs(UnmanagedType.Interface)] Project pIProject);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteProject([In, MarshalAs(UnmanagedType.Interface)] ProjectParams pIProjectParams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectsParams GetProjectList();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Project GetProject([In, MarshalAs(UnmanagedType.Interface)] ProjectParams pIProjectParams);
    }
}
