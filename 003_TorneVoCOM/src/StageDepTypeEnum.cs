/*
 * sdt_Project is 0 and sdt_Subproject is 1 when passed across COM.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("39D3E3A9-E579-41E4-8B84-8483EC4776A0")]
	public enum StageDepTypeEnum
	{
		sdt_Project,
		sdt_Subproject
	}
}
