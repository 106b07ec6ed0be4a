namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to check the open play session of an account.
    /// </summary>
    public class CheckOpenedPlaySessionInternalInDto
    {
        public long AccountId { get; set; }
    }
}
