/*
 * Declares the COM contract for managing Intrastat configurations. Data objects come from
 * GetDataInterface or from XML, and Add stores a configuration and returns a params object. Get
 * and Delete take such a params object, Update takes a full configuration, and GetList returns a
 * collection params object without needing any input.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("026C7C4B-36BA-450B-BBCC-D386E4C8CB00")]
    public interface IIntrastatConfigurationService
    {
        /// <summary>
        /// The object comes back as late-bound IDispatch, so callers must cast it to whatever
        /// interface the enumMSDI value asked for.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] TorneVoCOM.IntrastatConfigurationServiceDataInterfaces enumMSDI);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.IntrastatConfiguration Get([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.IntrastatConfigurationParams pIIntrastatConfigurationParams);
        /// <summary>
        /// Add returns an IntrastatConfigurationParams, the same type Get and Delete accept, so its
        /// result can be passed straight to either.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.IntrastatConfigurationParams Add([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.IntrastatConfiguration pIIntrastatConfiguration);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.IntrastatConfiguration pIIntrastatConfiguration);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.IntrastatConfigurationParams pIIntrastatConfigurationParams);
        /// <summary>
        /// GetList is the only service member with no arguments; nothing narrows the list it
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.IntrastatConfigurationCollectionParams GetList();
    }
}
