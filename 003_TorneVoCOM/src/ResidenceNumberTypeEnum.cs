/*
 * Kinds of residence identification document, numbered 0 to 5, with a Guid that fixes the enum's
 * COM identity.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("3E09066C-0548-4EF8-B096-FAC629B637D1")]
	public enum ResidenceNumberTypeEnum
	{
		rntSpanishFiscalID = 0,
		rntVATRegistrationNumber = 1,
		rntPassport = 2,
		rntFiscalIDIssuedbytheResidenceCountry = 3,
		rntCertificateofFiscalResidence = 4,
		rntOtherDocument = 5
	}

}
