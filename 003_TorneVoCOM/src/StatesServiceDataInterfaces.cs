/*
 * Three members: ssState is 0, ssStatesParams 1 and ssStateParams 2. GetDataInterface takes this
 * type.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("E5567FBE-6017-4417-A497-21C0CC4C4D69")]
	public enum StatesServiceDataInterfaces
	{
		ssState,
		ssStatesParams,
		ssStateParams
	}
}
