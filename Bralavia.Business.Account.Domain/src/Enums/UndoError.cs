/*
 * Reasons an undo can fail, numbered 0 to 10 without gaps. None is zero, so a default-initialized
 * value reads as None.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum UndoError
    {
        None = 0,
        Unknown = 1,
        NoReversibleOperations = 2,
        InsuficientCash = 3,
        InsuficientBalance = 4,
        InsuficientChips = 5,
        TicketNotValid = 6,
        MbAfterDeposit = 7,
        MbAfterRecharge = 8,
        CanceledPromotions = 9,
        TicketChipsDealerCopyNotValid = 10
    }
}
