/*
 * Describes one tax on a prize: its name, Percentage rate, prize threshold, amount and two enable
 * flags; OutCashPrizeModeDto holds up to three.
 */
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A tax applied to a prize.
    /// </summary>
    public class TaxParameterDto
    {
        public string TaxName { get; set; }
        public Percentage TaxPct { get; set; }
        public Currency PrizeThreshold { get; set; }
        public Currency TaxAmount { get; set; }
        public bool TaxEnabled { get; set; }
        public bool TaxBEnabled { get; set; }
    }
}
