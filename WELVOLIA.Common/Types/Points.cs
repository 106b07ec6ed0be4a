using System;
using System.Data.SqlTypes;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A number of loyalty points; converts to and from Decimal.
  /// </summary>
  public struct Points
  {
    private Decimal m_value;

    public SqlMoney SqlMoney
    {
      get
      {
        return new SqlMoney(m_value);
      }
    }

    public static implicit operator Points(Decimal Value)
    {
      Points _points;

      _points.m_value = Value;

      return _points;
    }

    public static implicit operator Decimal(Points Value)
    {
      return Value.m_value;
    }
  }
}
