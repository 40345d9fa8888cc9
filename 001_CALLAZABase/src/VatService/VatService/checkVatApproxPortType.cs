using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CALLAZA.Base.VatService.VatService
{
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat", ConfigurationName="VatService.checkVatPortType")]
	public interface checkVatPortType
	{		
		// CODEGEN: Generating message contract since element name request from namespace urn:ec.europa.eu:taxud:vies:services:checkVat:types is not marked nillable
		[OperationContractAttribute(Action="", ReplyAction="*")]
		checkVatResponse checkVat(checkVatRequest request);
		
		// CODEGEN: Generating message contract since element name request from namespace urn:ec.europa.eu:taxud:vies:services:checkVat:types is not marked nillable
		[OperationContractAttribute(Action="", ReplyAction="*")]
		checkVatApproxResponse checkVatApprox(checkVatApproxRequest request);
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="matchCode", Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
	public enum matchCode
	{
		[EnumMemberAttribute(Value="1")]
		_1,
		
		[EnumMemberAttribute(Value="2")]
		_2,
		
		[EnumMemberAttribute(Value="3")]
		_3,
	}
}
