/*
 * Values are written out explicitly, so 0, 1 and 2 stay tied to these names whatever their order.
 * A value of this type is what TaxWebSitesServiceClass.GetDataInterface receives.
 */
namespace TorneVoCOM
{

    [global::System.Runtime.InteropServices.GuidAttribute("7FCB5135-9ACA-4D60-A434-2CB66BA058A4")]
    public enum TaxWebSitesServiceDataInterfaces
    {
		twssTaxWebSite = 0,
		twssTaxWebSitesParams = 1,
		twssTaxWebSiteParams = 2
    }
}
