/*
 * Chooses which object ServiceCallTypesServiceClass.GetDataInterface returns. The value crosses
 * COM as an integer from 0 to 2.
 */
namespace TorneVoCOM
{
    [global::System.Runtime.InteropServices.GuidAttribute("AD2CBE72-98EE-4329-8D2C-2491FC67398B")]
    public enum ServiceCallTypesServiceDataInterfaces
    {
        
        sctsServiceCallType = 0,
        
        sctsServiceCallTypeParamsCollection = 1,
        
        sctsServiceCallTypeParams = 2,
    }
}
