namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// NotSet is 0, so ExpirationValue has no unit until a type is set.
    /// </summary>
    public enum ExpirationType
    {
        NotSet = 0, Days = 1, Hours = 2
    }
}
