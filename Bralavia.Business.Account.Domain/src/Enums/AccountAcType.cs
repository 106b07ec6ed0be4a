namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Numeric values are stored, so existing numbers must not change.
    /// </summary>
    public enum AccountAcType
    {
        ACCOUNT_UNKNOWN = 0,
        ACCOUNT_CADILLAC_JACK = 1,
        ACCOUNT_WIN = 2,
        ACCOUNT_ALESIS = 3,
        ACCOUNT_VIRTUAL_CASHIER = 4,
        ACCOUNT_VIRTUAL_TERMINAL = 5
    }
}
