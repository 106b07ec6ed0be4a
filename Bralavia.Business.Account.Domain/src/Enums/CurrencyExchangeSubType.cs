namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// None is 0 and is the default.
    /// </summary>
    public enum CurrencyExchangeSubType
    {
        None = 0
    , Check = 1
    , BackCard = 2
    , CreditCard = 3
    , DebitCard = 4
    , Card2Go = 5
    , BearerCheck = 6
    , NominalCheck = 7
    }
}
