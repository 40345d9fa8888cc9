/*
 * Date used for reconciliation selection: posting, due or document date, numbered 0 to 2.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("6FA2A55C-0C27-4E3F-B78D-46883BAF0644")]
	public enum ReconSelectDateTypeEnum
	{
		rsdtPostDate = 0,
		rsdtDueDate = 1,
		rsdtDocDate = 2
	}
}
