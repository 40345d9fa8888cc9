/*
 * A COM class that can be created from .NET: SetCurrentLine takes an integer and Add takes
 * nothing, and the COM server runs both through DispIds 6 and 7.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("C3B4DABB-A057-4D70-AE0C-7ABD7A4254B0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunitiesReasonsClass : ISalesOpportunitiesReasons, SalesOpportunitiesReasons
	{
		[DispId(6)]
		public virtual extern void SetCurrentLine(int LineNum);

		[DispId(7)]
		public virtual extern void Add();
	}
}
