/*
 * Lists the five data object kinds, valued 0 to 4, that the blanket agreements service's
 * GetDataInterface accepts.
 */
namespace TorneVoCOM
{
    [global::System.Runtime.InteropServices.Guid("34673BEB-9DF8-4E70-B481-A6D3BEFD4B2E")]
    public enum BlanketAgreementsServiceDataInterfaces
    {
        basBlanketAgreement = 0,
        basBlanketAgreementsDocuments = 1,
        basBlanketAgreementsDocument = 2,
        basBlanketAgreementsParams = 3,
        basBlanketAgreementParams = 4,
    }
}
