/*
 * Lists the values GetDataInterface on ResourcePropertiesServiceClass accepts, implicitly numbered
 * 0, 1 and 2.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("9D645ADC-E67C-4169-BFB5-934247BC4F4E")]
public enum ResourcePropertiesServiceDataInterfaces
{
    rpsdiResourceProperty,
    rpsdiResourcePropertyParamsCollection,
    rpsdiResourcePropertyParams
}
