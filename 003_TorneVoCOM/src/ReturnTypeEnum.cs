/*
 * Two return-type codes, 0 and 1, passed by value across COM.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("B9FAFB43-1CB5-426B-9E92-D738C7F6BA9C")]
    public enum ReturnTypeEnum {
        rt26Q = 0,
        rt27Q = 1,
    }
}
