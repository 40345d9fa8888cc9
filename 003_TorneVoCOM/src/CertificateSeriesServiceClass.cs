/*
 * Declares the runtime-callable wrapper for a COM coclass that manages certificate series.
 * AddCertificateSeries takes a CertificateSeries and returns a CertificateSeriesParams, which is
 * the argument GetCertificateSeries and DeleteCertificateSeries expect. GetCertificateSeriesList
 * returns a collection of such params. Every member is extern and forwarded to the COM object, so
 * all behaviour and validation happen on the COM side.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID that the runtime uses when the class is created with new, which
    /// FCanCreate permits. ClassInterface None means no class interface is generated, so callers
    /// reach the members through the implemented interfaces.
    /// </summary>
    [ComImport, Guid("C4E7259B-2770-4451-9C0F-0757F5BE9FD7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CertificateSeriesServiceClass : ICertificateSeriesService, CertificateSeriesService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] CertificateSeriesServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CertificateSeriesParams AddCertificateSeries([In, MarshalAs(UnmanagedType.Interface)] CertificateSeries pICertificateSeries);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void DeleteCertificateSeries([In, MarshalAs(UnmanagedType.Interface)] CertificateSeriesParams pICertificateSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CertificateSeries GetCertificateSeries([In, MarshalAs(UnmanagedType.Interface)] CertificateSeriesParams pICertificateSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CertificateSeriesParamsCollection GetCertificateSeriesList();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void UpdateCertificateSeries([In, MarshalAs(UnmanagedType.Interface)] CertificateSeries pICertificateSeries);
    }
}
