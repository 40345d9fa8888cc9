/*
 * Int-based COM enum that ApprovalRequestsServiceClass.GetDataInterface takes as its argument.
 */
namespace TorneVoCOM
{
    [global::System.Runtime.InteropServices.GuidAttribute("7B753E87-8A70-4ABF-98F5-AD385F68F314")]
    public enum ApprovalRequestsServiceDataInterfaces : int
    {
        arsApprovalRequest = 0,
        arsApprovalRequestsParams = 1,
        arsApprovalRequestParams = 2,
    }
}
