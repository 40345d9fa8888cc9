/*
 * Recipient kind: user is 0, the default value, and employee is 1.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("61094327-D4F2-44DE-A7C4-B41C1BEE8DAD")]
	public enum RecipientTypeEnum
	{
		rtUser = 0,
		rtEmployee = 1
	}
}
