using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// An amount of money in the national currency; converts to and from Decimal.
  /// </summary>
  public struct Currency
  {
    private Decimal m_value;

    public static implicit operator Currency(Decimal Value)
    {
      Currency _currency;

      _currency.m_value = Value;

      return _currency;
    }

    public static implicit operator Decimal(Currency Value)
    {
      return Value.m_value;
    }
  }
}
