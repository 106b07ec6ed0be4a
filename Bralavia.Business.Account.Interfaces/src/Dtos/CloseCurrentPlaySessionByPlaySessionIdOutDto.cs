namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The play session closed by its id.
    /// </summary>
    public class CloseCurrentPlaySessionByPlaySessionIdOutDto
    {
        public long AccountId { get; set; }
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
