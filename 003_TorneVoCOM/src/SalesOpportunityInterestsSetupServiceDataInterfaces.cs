/*
 * Selects, with implicit values 0 to 2, the object that GetDataInterface on the interest setup
 * service returns.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("838C964C-E51A-4CCE-98BA-6722C6161AA7")]
	public enum SalesOpportunityInterestsSetupServiceDataInterfaces
	{
		soissSalesOpportunityInterestSetup,
		soissSalesOpportunityInterestSetupParamsCollection,
		soissSalesOpportunityInterestSetupParams
	}
}
