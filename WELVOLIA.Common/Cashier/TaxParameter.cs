using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// One tax on a prize: its name, rate, the prize it starts at and the amount it took.
  /// </summary>
  public class TaxParameter
  {
    public String TaxName { get; set; }
    public Percentage TaxPct { get; set; }
    public Currency PrizeThreshold { get; set; }
    public Currency TaxAmount { get; set; }
  }

  /// <summary>
  /// A cash prize: gross and net amounts and up to three taxes taken from it.
  /// </summary>
  public class OutCashPrizeMode
  {
    public Decimal GrossPrize { get; set; }
    public Decimal NetPrize { get; set; }
    public TaxParameter Tax1 { get; set; }
    public TaxParameter Tax2 { get; set; }
    public TaxParameter Tax3 { get; set; }
    public Decimal ServiceCharge { get; set; }
    public Decimal Awarded { get; set; }
    public Boolean Winner { get; set; }
  }
}
