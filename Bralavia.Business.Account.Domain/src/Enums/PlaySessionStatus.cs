namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Numbering is grouped with gaps: 10s for draws, 20s for progressives, 30s for game gateway
    /// and PariPlay. Add new values inside the matching group.
    /// </summary>
    public enum PlaySessionStatus
    {
        Opened = 0, Closed = 1, Abandoned = 2, ManualClosed = 3, Cancelled = 4, HandpayPayment = 5, HandpayCancelPayment = 6, DrawWinner = 10, DrawLoser = 11
       , ProgressiveReserve = 20, ProgressiveProvision = 21, GameGatewayBet = 30, GameGatewayPrize = 31, GameGatewayBetRollback = 32
       , PariPlayBet = 33, PariPlayPrize = 34, PariPlayBetRollback = 35
   } // PlaySessionStatus
}
