/*
 * Returns the account id, the affected play session id and the reason given for closing it.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByAccountIdInternalResponse
    {
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
