/*
 * COM enum with two members: sptMT is 0 and sptIO is 1.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("B590A4C8-7545-4026-BB8D-1784922D1DF8")]
	public enum SpecialProductTypeEnum
	{
		sptMT,
		sptIO
	}
}
