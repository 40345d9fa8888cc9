/*
 * Price-source values 0, 1 and 2 follow declaration order, so reordering changes what COM
 * receives.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("536AAC4B-8DEF-464B-A308-D2294847CB17")]
    public enum InventoryOpeningBalancePriceSourceEnum
    {
        iobpsByPriceList,
        iobpsLastEvaluatedPrice,
        iobpsItemCost
    }
}
