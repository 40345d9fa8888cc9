/*
 * Three COM-visible threat levels, valued 0 for low up to 2 for high.
 */
namespace TorneVoCOM
{

    // Enumerator: ThreatLevelEnum

    [global::System.Runtime.InteropServices.Guid("73D8B989-9683-46E1-A5AF-2C63C272795A")]
    public enum ThreatLevelEnum
    {
        tlLow = 0,
        tlMedium = 1,
        tlHigh = 2,
    }
}
