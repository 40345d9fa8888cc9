/*
 * Selects the data object that RouteStagesServiceClass.GetDataInterface returns. The values 0 to 2
 * cross COM unchanged.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("6E4E2C6E-FAA0-4C41-9AD7-8A9FBB1D04C5")]
    public enum RouteStagesServiceDataInterfaces {
        rstdiRouteStage = 0,
        rstdiRouteStageParamsCollection = 1,
        rstdiRouteStageParams = 2,
    }
}
