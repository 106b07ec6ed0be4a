/*
 * Asks for the open play session of an account identified by an external string id.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CheckOpenedPlaySessionExternalRequest
    {
        public string ExternalAccountId { get; set; }
    }
}
