/*
 * Two-value COM enum: spmfPercentage is 0 and spmfAmount is 1.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("8650E84F-0543-4DCE-9F36-CB6B6DA185F4")]
	public enum SpecialDepreciationMaximumFlagEnum
	{
		spmfPercentage,
		spmfAmount
	}
}
