/*
 * Three members take implicit values 0, 1 and 2 by position, so their order fixes the numbers COM
 * sees.
 */
namespace TorneVoCOM
{

    [global::System.Runtime.InteropServices.GuidAttribute("9C6BF5B1-0815-4CDE-89DE-A0698462EE19")]
    public enum TdsTypeEnum
    {
		wtETds,
		wtGstTds,
		wtGstTcs
    }
}
