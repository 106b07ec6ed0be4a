/*
 * Account transaction kinds numbered 0 to 4; CashAdvance is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TransactionType
    {
        CashAdvance = 0,
        Recharge = 1,
        RechargeCardCreation = 2,
        CardReplacement = 3,
        TournamentPayment = 4
    }
}
