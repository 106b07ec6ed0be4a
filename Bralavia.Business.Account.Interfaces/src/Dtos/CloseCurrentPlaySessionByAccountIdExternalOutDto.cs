namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The play session closed for an account found by its external id.
    /// </summary>
    public class CloseCurrentPlaySessionByAccountIdExternalOutDto
    {
        public string ExternalAccountId { get; set; }
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
