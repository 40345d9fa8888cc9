/*
 * Five COM-visible ways of combining discounts, with implicit values from zero to four.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("45510467-33E3-4C70-90BE-5ADA86943452")]
	public enum DiscountGroupRelationsEnum
	{
		dgrLowestDiscount,
		dgrHighestDiscount,
		dgrAverageDiscount,
		dgrDiscountTotals,
		dgrMultipliedDiscount
	}
}
