using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Tax rule: TaxPct applies to prizes at or above PrizeThreshold when enabled.
    /// </summary>
    public class TaxParameter
    {
        public string TaxName { get; set; }
        public Percentage TaxPct { get; set; }
        public Currency PrizeThreshold { get; set; }
        public Currency TaxAmount { get; set; }
        public bool TaxEnabled { get; set; }
        public bool TaxBEnabled { get; set; }
    }
}
