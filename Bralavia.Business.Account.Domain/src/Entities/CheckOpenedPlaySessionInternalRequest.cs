/*
 * Asks for the open play session of an account given by its internal numeric id.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CheckOpenedPlaySessionInternalRequest
    {
        public long AccountId { get; set; }
    }
}
