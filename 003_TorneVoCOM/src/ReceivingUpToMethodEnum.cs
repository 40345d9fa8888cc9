/*
 * Receiving limit by quantity, by weight, or by both; these integers must match the component's
 * values.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("627397A5-5688-42E3-9DD9-A3C1D3B2EB78")]
	public enum ReceivingUpToMethodEnum
	{
		rutmMaximumQty = 0,
		rutmMaximumWeight = 1,
		rutmBothMaxQtyAndWeight = 2
	}
}
