namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Carries only the cash prize mode for a cash-desk draw.
    /// </summary>
    public class RechargeResult
    {
        public OutCashPrizeMode CashPrizeMode { get; set; }
    }
}
