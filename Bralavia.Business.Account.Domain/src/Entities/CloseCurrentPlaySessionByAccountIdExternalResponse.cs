/*
 * Echoes the external id and the reason, and returns the internal account id and the affected play
 * session id.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByAccountIdExternalResponse
    {
        public string ExternalAccountId { get; set; }
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
