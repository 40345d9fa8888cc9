/*
 * Selects which data object the certificate series service's GetDataInterface creates.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("E54D93A9-1FC0-4082-A4B5-4DC93731607A")]
    public enum CertificateSeriesServiceDataInterfaces
    {
        cssCertificateSeries = 0,
        /// <summary>
        /// Numbers are explicit and out of declaration order, so keep each value when reordering.
        /// </summary>
        cssCertificateSeriesParams = 2,
        cssCertificateSeriesParamsCollection = 1
    }
}
