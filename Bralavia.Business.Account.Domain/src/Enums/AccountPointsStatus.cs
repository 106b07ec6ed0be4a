namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Zero means redemption is allowed, and zero is also the default.
    /// </summary>
    public enum AccountPointsStatus
    {
      RedeemAllowed = 0
    , RedeemNotAllowed = 1
    }
}
