namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The cash desk draw result of a recharge.
    /// </summary>
    public class RechargeResultDto
    {
        public OutCashPrizeModeDto CashPrizeMode { get; set; }
    }
}
