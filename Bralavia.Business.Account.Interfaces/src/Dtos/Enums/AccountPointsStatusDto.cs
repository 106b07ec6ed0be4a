namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of AccountPointsStatus: the same members and values.
    /// </summary>
    public enum AccountPointsStatusDto
    {
        RedeemAllowed = 0,
        RedeemNotAllowed = 1
    }
}
