using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A count (plays, wins) as the cashier layer carries it.
  /// </summary>
  public struct Number
  {
    public Int32 Int32 { get; }
  }
}
