namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of CurrencyExchangeType: the same members and values.
    /// </summary>
    public enum CurrencyExchangeTypeDto
    {
        Currency = 0,
        Card = 1,
        Check = 2,
        Casinochip = 3,
        Free = 4,
        Ticket = 5,
        Card2Go = 6,
        Creditline = 7,
        Account = 8,
        CasinoChipRe = 1001,
        CasinoChipNre = 1002,
        CasinoChipColor = 1003
    }
}
