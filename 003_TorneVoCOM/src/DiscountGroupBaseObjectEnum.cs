/*
 * Base objects a discount group can be built on, exposed to COM, with implicit values from zero to
 * four.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("8DFA9E2B-66C5-4B0F-A84C-D1CFB1271CC2")]
	public enum DiscountGroupBaseObjectEnum
	{
		dgboNone,
		dgboItemGroups,
		dgboItemProperties,
		dgboManufacturer,
		dgboItems
	}
}
