/*
 * Numbering starts at 1, so a default value of 0 names no status.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("D9D2C6E5-FFC3-4D8E-A6FC-69340AE557D3")]
	public enum RclRecurringTransactionStatusEnum
	{
		rtsNotExecuted = 1,
		rtsExecuted = 2,
		rtsRemoved = 3
	}
}
