/*
 * Base document type, either none (0) or production order (202).
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("1570C767-9EA3-4517-9276-1DD577DA7A35")]
	public enum ResourceCapacityBaseTypeEnum
	{
		rcbtNone = 0,
		rcbtProductionOrder = 202
	}

}
