/*
 * Ticket states numbered 0 to 10 without gaps. Valid is zero, so a default-initialized status
 * reads as Valid.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TitoTicketStatus
    {
        Valid = 0,
        Canceled = 1,
        Redeemed = 2,
        Expired = 3,
        Discarded = 4,
        PendingCancel = 5,
        PendingPrint = 6,
        PaidAfterExpiration = 7,
        SwapForChips = 8,
        PendingPayment = 9,
        PendingPaymentAfterExpiration = 10
    }
}
