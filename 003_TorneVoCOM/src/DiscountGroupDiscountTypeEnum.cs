/*
 * Two COM-visible discount types, with dgdt_Fixed at 0 and dgdt_Variable at 1.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("C588454C-BD62-4D1B-A56D-1A2FC9B1E239")]
	public enum DiscountGroupDiscountTypeEnum
	{
		dgdt_Fixed = 0,
		dgdt_Variable = 1
	}
}
