namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to close the current play session of an account by its external id.
    /// </summary>
    public class CloseCurrentPlaySessionByAccountIdExternalInDto
    {
        public string ExternalAccountId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
