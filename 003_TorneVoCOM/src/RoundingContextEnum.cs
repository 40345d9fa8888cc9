/*
 * Rounding contexts carry explicit numbers that start at 7 rather than 0, and 15 is skipped
 * between rcTaxPerGroup = 14 and rcBudgetSum = 16. These numbers cross COM as they stand, so no
 * member may be renumbered.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("12C2D12B-2DC8-4801-B7FB-035A9D99C743")]
    public enum RoundingContextEnum {
        rcSum = 7,
        rcPrice = 8,
        rcRate = 9,
        rcQuantity = 10,
        rcMeasure = 11,
        rcPercent = 12,
        rcTax = 13,
        rcTaxPerGroup = 14,
        rcBudgetSum = 16,
        rcPriceListSum = 17,
        rcRealAmountInPayment = 18,
        rcStockSumRoundUp = 19,
        rcDocHeaderTotal = 20,
        rcVatReportAmount = 21,
        rcLineGrossTotal = 22,
        rcExpenseTotal = 23,
        rcWTax = 24,
        rcBASCode = 25,
        rcTaxForPrice = 26,
    }
}
