/*
 * Three risk levels in ascending order, 0 Low, 1 Medium and 2 High, for COM callers.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("77FCDF54-69EB-4839-97BF-0B482BBC1995")]
    public enum RiskLevelTypeEnum {
        rlt_Low = 0,
        rlt_Medium = 1,
        rlt_High = 2,
    }
}
