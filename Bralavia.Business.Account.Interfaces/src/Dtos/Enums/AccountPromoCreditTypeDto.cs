namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of AccountPromoCreditType: the same members and values.
    /// </summary>
    public enum AccountPromoCreditTypeDto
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
