namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request for a mobile-bank cash deposit at a kiosk.
    /// </summary>
    public class DepositByKioskInDto
    {
        public int KioskCode { get; set; }
        public string Provider { get; set; }
        public string TrackData { get; set; }
        public decimal Amount { get; set; }
        public bool CloseMBSession { get; set; }
    }
}
