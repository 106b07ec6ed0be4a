namespace Bralavia.Business.Common.Domain.Enums
{
    /// <summary>
    /// Cashier functionalities a user may be granted; the values are stored with the grants.
    /// </summary>
    public enum CashierFormFuncionality
    {
        Undo = 1,
        TerminalsOpenCloseLoopConsumeCredit = 2,
        UndoLastChipsPurchase = 3,
        UndoLastChipsSellBuy = 4,
        UndoCashAdvance = 5
    }
}
