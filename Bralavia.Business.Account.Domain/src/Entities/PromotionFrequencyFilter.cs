using System;

using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Frequency rule for a promotion: at least MinDays of activity within the last LastDays days.
    /// </summary>
    public class PromotionFrequencyFilter
    {
        /// <summary>
        /// Number of days in which the frequency filters are applied
        /// </summary>
        public Int32 LastDays { get; set; }
        /// <summary>
        /// Minimum agreed frequency
        /// </summary>
        public Int32 MinDays { get; set; }
        /// <summary>
        /// Minimum cash in to unlock free cash-in
        /// </summary>
        public Currency MinCashIn { get; set; }
    }
}
