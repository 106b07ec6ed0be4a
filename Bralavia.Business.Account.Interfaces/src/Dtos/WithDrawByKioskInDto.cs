namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request for a full withdrawal at a kiosk.
    /// </summary>
    public class WithDrawByKioskInDto
    {
        public int KioskCode { get; set; }
        public string Provider { get; set; }
        public string TrackData { get; set; }
        public decimal Amount { get; set; }
    }
}
