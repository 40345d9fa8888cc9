/*
 * Selects the data object ResourcesServiceClass.GetDataInterface returns; values are implicitly 0,
 * 1, 2.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("75344360-7D93-4D1E-90AB-7E8D9EFD85BD")]
public enum ResourcesServiceDataInterfaces
{
    rsdiResource,
    rsdiResourceParamsCollection,
    rsdiResourceParams
}
