using System;
using Bralavia.Business.Account.Domain.Enums;

namespace CommonExtended
{
  /// <summary>
  /// A currency by ISO code and the kind of money it is paid in.
  /// </summary>
  public class CurrencyIsoType
  {
    public String IsoCode { get; set; }
    public CurrencyExchangeType Type { get; set; }
  }
}
