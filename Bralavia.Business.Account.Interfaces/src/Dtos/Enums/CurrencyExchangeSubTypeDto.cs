namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of CurrencyExchangeSubType: the same members and values.
    /// </summary>
    public enum CurrencyExchangeSubTypeDto
    {
        None = 0,
        Check = 1,
        BackCard = 2,
        CreditCard = 3,
        DebitCard = 4,
        Card2Go = 5,
        BearerCheck = 6,
        NominalCheck = 7
    }
}
