/*
 * Asks to close a play session chosen directly by its id, with a text reason.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByPlaySessionIdRequest
    {
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
