/*
 * Selects, with implicit values 0 to 2, the object that GetDataInterface on the competitor setup
 * service returns.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("19CD9C63-B193-49EE-8734-5D5BDEEC740F")]
	public enum SalesOpportunityCompetitorsSetupServiceDataInterfaces
	{
		socssSalesOpportunityCompetitorSetup,
		socssSalesOpportunityCompetitorSetupParamsCollection,
		socssSalesOpportunityCompetitorSetupParams
	}
}
