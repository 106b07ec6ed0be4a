using System;

namespace WELVOLIA.Common
{
  public static class CurrencyExchange
  {
    /// <summary>
    /// The ISO code of the national currency: general param RegionalOptions/CurrencyISOCode.
    /// </summary>
    public static String GetNationalCurrency()
    {
      return GeneralParam.GetString("RegionalOptions", "CurrencyISOCode", "USD");
    }
  }
}
