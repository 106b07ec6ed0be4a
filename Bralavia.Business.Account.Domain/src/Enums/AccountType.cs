namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// All is a filter value and not an account kind.
    /// </summary>
    public enum AccountType
    {
        Anonymous = 0
      , Personal = 1
      , All = 2
      , Credit = 3
      , Cash = 4
    }
}
