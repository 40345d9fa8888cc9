/*
 * Seven members numbered 0 to 6 in order, from sasWithout at 0 to sasCancelled at 6.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("A154807E-0838-4CF2-A943-A01D2682F0FE")]
	public enum StockTransferAuthorizationStatusEnum
	{
		sasWithout,
		sasPending,
		sasApproved,
		sasRejected,
		sasGenerated,
		sasGeneratedbyAuthorizer,
		sasCancelled
	}
}
