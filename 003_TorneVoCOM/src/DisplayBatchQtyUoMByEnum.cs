/*
 * Two COM-visible choices of unit of measure for showing batch quantities, with implicit values
 * zero and one.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("9194B5F8-E129-4991-A968-EC83F0C32279")]
	public enum DisplayBatchQtyUoMByEnum
	{
		dispBatchQtyByDocRowUoM,
		dispBatchQtyByInventoryUoM
	}
}
