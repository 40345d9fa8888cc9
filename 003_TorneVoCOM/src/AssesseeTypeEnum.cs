/*
 * Implicit values give atCompany 0 and atOthers 1, as passed over COM.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("79C948BA-1436-4EE5-B7F5-430117C5CD3E")]
	public enum AssesseeTypeEnum
	{
		atCompany,
		atOthers
	}
}
