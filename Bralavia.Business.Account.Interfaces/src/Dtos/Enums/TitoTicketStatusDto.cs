namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of TitoTicketStatus: the same members and values.
    /// </summary>
    public enum TitoTicketStatusDto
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
