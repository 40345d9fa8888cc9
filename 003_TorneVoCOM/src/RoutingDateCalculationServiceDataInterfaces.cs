/*
 * Selects whether GetDataInterface on the routing-date service returns the input object (0) or the
 * output object (1).
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("458E52AE-1BAF-4F88-9280-7BA3D1E3C0D6")]
    public enum RoutingDateCalculationServiceDataInterfaces {
        rdcsdiCalculationInput = 0,
        rdcsdiCalculationOutput = 1,
    }
}
