/*
 * Approval statuses numbered 0 to 5, plus All at 99, which sits apart from them.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum StatusDefinition
    {
        None = 0,
        PendingApproval = 1,
        Approved = 2,
        NotApproved = 3,
        Suspended = 4,
        Expired = 5,
        All = 99
    }
}
