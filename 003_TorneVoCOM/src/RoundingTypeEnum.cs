/*
 * Three rounding types. In this enum rt_NoRounding is 2, whereas in RoundingSysEnum the
 * no-rounding value is 0.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("10BFD68E-5AFF-44BA-9114-298C5555DDFB")]
    public enum RoundingTypeEnum {
        rt_TruncatedAU = 0,
        rt_CommercialValues = 1,
        rt_NoRounding = 2,
    }
}
