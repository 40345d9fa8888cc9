/*
 * Three resource kinds with explicit values: rtMachine 0, rtLabor 1, rtOther 2.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("26D284D3-25FA-4437-B1D7-AA0865CFBDB0")]
public enum ResourceTypeEnum
{
    rtMachine = 0,
    rtLabor = 1,
    rtOther = 2
}
