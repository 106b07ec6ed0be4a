namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to close a play session by its id.
    /// </summary>
    public class CloseCurrentPlaySessionByPlaySessionIdInDto
    {
        public long PlaySessionId { get; set; }
        public string ReasonClosePlaySession { get; set; }
    }
}
