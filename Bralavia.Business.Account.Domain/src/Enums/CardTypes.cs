namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Player is 0 and so is the default.
    /// </summary>
    public enum CardTypes
    {
        Player = 0, MobileBank = 1
    }
}
