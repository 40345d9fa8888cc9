/*
 * Wraps a COM service coclass that hands out data objects, chosen either by an enum value or built
 * from XML given as a file path or string, and that reads and updates package configuration. The
 * signatures chain together: GetList yields the parameter collection, one parameter object passed
 * to Get returns its configuration object, and Update takes such a configuration object back. Data
 * objects come back as plain IDispatch references, so callers must cast them to the interface they
 * expect.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1780E0E9-0C30-4E17-ABC8-BF21FEE53797"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class IntegrationPackagesConfigureServiceClass : IIntegrationPackagesConfigureService, IntegrationPackagesConfigureService
    {
        /// <summary>
        /// The enum value decides which data object the COM side creates. The result is untyped, so
        /// a wrong cast fails only at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] IntegrationPackagesConfigureServiceDataInterfaces enumMSDI);
        /// <summary>
        /// The file name travels as a BSTR, and the COM side builds the returned object from that
        /// XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Dispatch ids here run 1, 2, 3, 12, 10, 11 rather than in declaration order. Late-bound
        /// callers bind to these exact numbers, so they must not be renumbered.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IntegrationPackagesParams GetList();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IntegrationPackageConfigure Get([In, MarshalAs(UnmanagedType.Interface)] IntegrationPackageParams pIIntegrationPackageParams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] IntegrationPackageConfigure pIIntegrationPackageConfigure);
    }
}
