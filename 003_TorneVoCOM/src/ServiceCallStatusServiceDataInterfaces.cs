/*
 * Selects which object ServiceCallStatusServiceClass.GetDataInterface returns. Each value crosses
 * COM as its integer, 0 to 2.
 */
namespace TorneVoCOM
{
    [global::System.Runtime.InteropServices.GuidAttribute("9FA265F9-9D34-4CC7-B985-E123BD53F9BC")]
    public enum ServiceCallStatusServiceDataInterfaces
    {
        
        scssServiceCallStatus = 0,
        
        scssServiceCallStatusParamsCollection = 1,
        
        scssServiceCallStatusParams = 2,
    }
}
