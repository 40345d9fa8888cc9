/*
 * Implicit values: atPostingtoGL is 0, atAdditionalArea 1, atDerivedArea 2; reordering the members
 * changes them.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("AE7013AF-8AD3-4470-89C0-5E1D746A065F")]
	public enum AreaTypeEnum
	{
		atPostingtoGL,
		atAdditionalArea,
		atDerivedArea
	}
}
