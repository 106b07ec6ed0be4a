using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A tax on a kiosk payout.
    /// </summary>
    public class CountRTaxesDto
    {
        public Currency Amount { get; set; }
        public string TaxName { get; set; }
        public decimal Percentage { get; set; }
    }
}
