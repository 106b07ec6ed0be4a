using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A count (plays, wins) as the cashier layer carries it.
  /// </summary>
  public struct Number
  {
    private Int32 m_value;

    public Int32 Int32
    {
      get
      {
        return m_value;
      }
    }

    public static implicit operator Number(Int32 Value)
    {
      Number _number;

      _number.m_value = Value;

      return _number;
    }
  }
}
