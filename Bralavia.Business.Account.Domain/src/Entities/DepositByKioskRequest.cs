/*
 * Kiosk deposit request: the kiosk code and provider, the card track data, the amount and whether
 * to close the session.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class DepositByKioskRequest
    {
        public int KioskCode { get; set; }
        public string Provider { get; set; }
        public string TrackData { get; set; }
        public decimal Amount { get; set; }
        public bool CloseSession { get; set; }
    }
}
