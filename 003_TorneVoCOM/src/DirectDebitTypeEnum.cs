/*
 * Three direct debit kinds exposed to COM, numbered zero to two.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("C9A2E578-39A1-4F07-8517-A5B74BF45F6F")]
	public enum DirectDebitTypeEnum
	{
		ddtCORE = 0,
		ddtB2B = 1,
		ddtCOR1 = 2
	}
}
