namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to check the open play session of an account by its external id.
    /// </summary>
    public class CheckOpenedPlaySessionExternalInDto
    {
        public string ExternalAccountId { get; set; }
    }
}
