namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request for a partial withdrawal at a kiosk.
    /// </summary>
    public class PartialWithDrawByKioskInDto
    {
        public int KioskCode { get; set; }
        public string Provider { get; set; }
        public string TrackData { get; set; }
        public decimal Amount { get; set; }
    }
}
