/*
 * Returns the play session id, the account that owns it and the close reason.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByPlaySessionIdResponse
    {
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
