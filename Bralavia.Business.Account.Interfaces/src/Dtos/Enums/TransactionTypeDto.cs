namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of TransactionType: the same members and values.
    /// </summary>
    public enum TransactionTypeDto
    {
        CashAdvance = 0,
        Recharge = 1,
        RechargeCardCreation = 2,
        CardReplacement = 3,
        TournamentPayment = 4
    }
}
