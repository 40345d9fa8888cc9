/*
 * Defines the SOAP message shapes for two VAT-check operations: a request and response pair for a
 * plain check, and a pair for an approximate check that also carries trader details. Each class is
 * a wrapped message contract, so WCF writes its public fields as child elements of one wrapper
 * element in the types namespace, ordered by ascending Order. Requests start with the country code
 * and VAT number; responses echo both and then add the request date, a validity flag and the
 * returned details. The classes are partial, contain no logic and share no state.
 */
using System;
using System.ServiceModel;

namespace CALLAZA.Base.VatService.VatService
{
	// Message contracts of the VIES checkVat service (urn:ec.europa.eu:taxud:vies:services:checkVat), named by checkVatPortType.

	[MessageContractAttribute(WrapperName="checkVat", WrapperNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", IsWrapped=true)]
	public partial class checkVatRequest
	{
		/// <summary>
		/// The Order values fix each element's position inside the wrapper, so renumbering or
		/// reordering them changes the wire format.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=0)]
		public string countryCode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=1)]
		public string vatNumber;

		/// <summary>
		/// The parameterless constructor leaves both fields null, so callers must assign them
		/// before sending.
		/// </summary>
		public checkVatRequest()
		{
		}

		/// <summary>
		/// The arguments follow the body order, with the country code first.
		/// </summary>
		public checkVatRequest(string countryCode, string vatNumber)
		{
			this.countryCode = countryCode;
			this.vatNumber = vatNumber;
		}
	}

	[MessageContractAttribute(WrapperName="checkVatResponse", WrapperNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", IsWrapped=true)]
	public partial class checkVatResponse
	{
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=0)]
		public string countryCode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=1)]
		public string vatNumber;

		/// <summary>
		/// This is a value type, so it holds DateTime's default until a value is assigned.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=2)]
		public DateTime requestDate;

		/// <summary>
		/// As a bool, this reads false until it is assigned.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=3)]
		public bool valid;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=4)]
		public string name;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=5)]
		public string address;

		public checkVatResponse()
		{
		}
	}

	[MessageContractAttribute(WrapperName="checkVatApprox", WrapperNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", IsWrapped=true)]
	public partial class checkVatApproxRequest
	{
		/// <summary>
		/// This request has only a parameterless constructor, so each of its nine fields is
		/// assigned directly.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=0)]
		public string countryCode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=1)]
		public string vatNumber;

		/// <summary>
		/// The five trader fields take Orders 2 to 6, and the requester's country code and VAT
		/// number come last at 7 and 8.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=2)]
		public string traderName;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=3)]
		public string traderCompanyType;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=4)]
		public string traderStreet;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=5)]
		public string traderPostcode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=6)]
		public string traderCity;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=7)]
		public string requesterCountryCode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=8)]
		public string requesterVatNumber;

		public checkVatApproxRequest()
		{
		}
	}

	[MessageContractAttribute(WrapperName="checkVatApproxResponse", WrapperNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", IsWrapped=true)]
	public partial class checkVatApproxResponse
	{
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=0)]
		public string countryCode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=1)]
		public string vatNumber;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=2)]
		public DateTime requestDate;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=3)]
		public bool valid;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=4)]
		public string traderName;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=5)]
		public string traderCompanyType;

		/// <summary>
		/// The request has no traderAddress, so from here on the response's trader fields sit three
		/// positions later than in the request. For example, the street is at Order 4 in the
		/// request and Order 7 here.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=6)]
		public string traderAddress;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=7)]
		public string traderStreet;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=8)]
		public string traderPostcode;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=9)]
		public string traderCity;

		/// <summary>
		/// There are five matchCode members, at Orders 10 to 14, one for each trader field of the
		/// request: name, company type, street, postcode and city. traderAddress has none.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=10)]
		public matchCode traderNameMatch;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=11)]
		public matchCode traderCompanyTypeMatch;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=12)]
		public matchCode traderStreetMatch;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=13)]
		public matchCode traderPostcodeMatch;

		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=14)]
		public matchCode traderCityMatch;

		/// <summary>
		/// requestIdentifier is last, at Order 15, so any new member needs a higher Order to keep
		/// the existing positions unchanged.
		/// </summary>
		[MessageBodyMemberAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Order=15)]
		public string requestIdentifier;

		public checkVatApproxResponse()
		{
		}
	}
}
