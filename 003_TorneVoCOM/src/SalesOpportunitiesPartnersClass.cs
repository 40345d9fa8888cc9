/*
 * A COM class that can be created from .NET, with two methods whose bodies run inside the COM
 * server and are reached through DispIds 3 and 4.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("0DA4D491-BDE7-4126-81E1-BCDA814B5332")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunitiesPartnersClass : ISalesOpportunitiesPartners, SalesOpportunitiesPartners
	{
		[DispId(3)]
		public virtual extern void SetCurrentLine(int LineNum);

		[DispId(4)]
		public virtual extern void Add();
	}
}
