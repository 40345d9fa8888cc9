/*
 * Chooses which request object ChangeLogsService.GetDataInterface creates.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("9B2EABE4-DF55-43AA-AF8B-BE334F8BFCEF")]
    public enum ChangeLogsServiceDataInterfaces
    {
        /// <summary>
        /// Numbered implicitly 0 and 1, so inserting a member earlier shifts both values.
        /// </summary>
        clsGetChangeLogParams,
        clsShowDifferenceParams
    }
}
