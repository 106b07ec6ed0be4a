/*
 * Holds one named tax line with its amount and its percentage.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Common.Domain.Entities;

    public class CountRTaxes
    {
        public Currency Amount { get; set; }
        public string TaxName { get; set; }
        public decimal Percentage { get; set; }
    }
}
