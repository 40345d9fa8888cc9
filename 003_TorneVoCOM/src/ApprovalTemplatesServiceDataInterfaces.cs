/*
 * Selector values passed to ApprovalTemplatesServiceClass.GetDataInterface, fixed at 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("2FF5DF1C-4D92-4D06-AC83-272F67FDE55E")]
	public enum ApprovalTemplatesServiceDataInterfaces
	{
		atsdiApprovalTemplate = 0,
		atsdiApprovalTemplateParams = 1
	}
}
