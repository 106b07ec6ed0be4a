namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Kiosk withdrawal request, identified by its track data.
    /// </summary>
    public class WithDrawByKioskRequest
    {
        public int KioskCode { get; set; }

        public string Provider { get; set; }

        public string TrackData { get; set; }

        public decimal Amount { get; set; }
    }
}
