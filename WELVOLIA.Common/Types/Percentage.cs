using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A percentage (e.g. a tax rate); converts to Decimal.
  /// </summary>
  public struct Percentage
  {
    private Decimal Value { get; }

    public static implicit operator Decimal(Percentage Pct)
    {
      return Pct.Value;
    }
  }
}
