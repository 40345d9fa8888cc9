/*
 * Four COM-visible business partner scopes for a discount group, numbered zero to three.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("DA75E04F-CEBE-443E-A41F-75BBFD58EE32")]
	public enum DiscountGroupTypeEnum
	{
		dgt_AllBPs = 0,
		dgt_CustomerGroup = 1,
		dgt_VendorGroup = 2,
		dgt_SpecificBP = 3
	}
}
