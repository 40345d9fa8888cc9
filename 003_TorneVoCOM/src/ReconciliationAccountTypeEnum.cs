/*
 * Account side of a reconciliation: general ledger is 0 and business partner is 1.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("DB8AB76C-3F47-4381-A317-6A72BD6493EC")]
	public enum ReconciliationAccountTypeEnum
	{
		rat_GLAccount = 0,
		rat_BusinessPartner = 1
	}
}
