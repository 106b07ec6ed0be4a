namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Stored numbers; 7 and 8 follow Unr2, so order does not match grouping.
    /// </summary>
    public enum AccountPromoCreditType
    {
        Unknown = 0,
        Nr1 = 1,
        Nr2 = 2,
        Redeemable = 3,
        Point = 4,
        Unr1 = 5,
        Unr2 = 6,
        Nr3 = 7,
        RedeemableInKind = 8  
    }
}
