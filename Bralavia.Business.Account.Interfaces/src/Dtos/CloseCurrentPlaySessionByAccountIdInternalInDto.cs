namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to close the current play session of an account.
    /// </summary>
    public class CloseCurrentPlaySessionByAccountIdInternalInDto
    {
        public long AccountId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
