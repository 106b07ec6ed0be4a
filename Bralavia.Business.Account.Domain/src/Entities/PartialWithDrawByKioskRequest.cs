/*
 * Kiosk partial withdrawal request: the kiosk code and provider, the card track data and the
 * amount.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class PartialWithDrawByKioskRequest
    {
        public int KioskCode { get; set; }
        public string Provider { get; set; }
        public string TrackData { get; set; }
        public decimal Amount { get; set; }
    }
}
