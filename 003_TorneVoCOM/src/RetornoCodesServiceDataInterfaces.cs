/*
 * Selects which data object RetornoCodesServiceClass.GetDataInterface returns. The values 0 to 2
 * cross COM as plain integers.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("39E20CAF-1F10-457C-838D-87BBA6EFAA7D")]
    public enum RetornoCodesServiceDataInterfaces {
        rcsRetornoCode = 0,
        rcsRetornoCodeParamsCollection = 1,
        rcsRetornoCodeParams = 2,
    }
}
