namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The play session closed for an account.
    /// </summary>
    public class CloseCurrentPlaySessionByAccountIdInternalOutDto
    {
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
