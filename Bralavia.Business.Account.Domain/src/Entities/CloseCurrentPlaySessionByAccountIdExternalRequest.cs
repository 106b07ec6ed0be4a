/*
 * Asks to close the current play session of an externally identified account, with a text reason.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByAccountIdExternalRequest
    {
        public string ExternalAccountId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
