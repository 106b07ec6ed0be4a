namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Chip values start at 1001 to keep them apart from the base types 0–8.
    /// </summary>
    public enum CurrencyExchangeType
    {
        Currency      = 0    //! Euvro, dollars, pesos, souls, santas, dublas...
      , Card          = 1    //! Visa, Master Card, AMex, Diners Card...
      , Check         = 2    //! Checks...
      , Casinochip    = 3    //! Casino chip of any denomination...

      , Free          = 4    //! Gifts
      , Ticket        = 5    //! Tickets from Gift Gateway

      , Card2Go       = 6    //! C2GO Accounts
      , Creditline    = 7    //! Credit Lines Markers
      , Account       = 8    //! Account

      // Specific casino chips operations
      , CasinoChipRe = 1001
      , CasinoChipNre = 1002
      , CasinoChipColor = 1003
    }
}
