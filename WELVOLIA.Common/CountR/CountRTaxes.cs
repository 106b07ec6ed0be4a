using System;

namespace WELVOLIA.Common.CountR
{
  /// <summary>
  /// One tax taken from a kiosk ticket.
  /// </summary>
  public class CountRTaxes
  {
    public Currency Amount { get; set; }
    public String TaxName { get; set; }
    public Decimal Percentage { get; set; }
  }
}
