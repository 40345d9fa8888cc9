/*
 * Bin location ordering for receiving; code order is 0, and so it is the default value.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("D472E2DB-6608-4102-9184-9F449449A7FD")]
	public enum ReceivingBinLocationsMethodEnum
	{
		rblmBinLocationCodeOrder = 0,
		rblmAlternativeSortCodeOrder = 1
	}
}
