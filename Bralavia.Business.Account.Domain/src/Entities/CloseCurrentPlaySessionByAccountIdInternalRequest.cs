/*
 * Asks to close the current play session of an account given by internal id, with a text reason.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CloseCurrentPlaySessionByAccountIdInternalRequest
    {
        public long AccountId { get; set; }        
        public string ReasonClosePlaySession { get; set; }
    }
}
