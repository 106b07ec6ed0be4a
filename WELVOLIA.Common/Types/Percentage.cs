using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A percentage (e.g. a tax rate); converts to and from Decimal.
  /// </summary>
  public struct Percentage
  {
    private Decimal m_value;

    public static implicit operator Percentage(Decimal Value)
    {
      Percentage _percentage;

      _percentage.m_value = Value;

      return _percentage;
    }

    public static implicit operator Decimal(Percentage Value)
    {
      return Value.m_value;
    }
  }
}
