using System;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Promotion credit already used, both per account and site-wide, for checking against the
    /// limits in TypePromotionData.
    /// </summary>
    public class TypePromoCreditUsed
    {
        public Decimal AccountDailyCreditUsed { get; set; }
        public Decimal AccountMonthlyCreditUsed { get; set; }
        public Decimal GlobalDailyCreditUsed { get; set; }
        public Decimal GlobalMonthlyCreditUsed { get; set; }
        public Decimal GlobalCreditUsed { get; set; }
    }
}
