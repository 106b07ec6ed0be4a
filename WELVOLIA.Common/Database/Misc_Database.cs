using System;
using WELVOLIA.Common;

namespace Bralavia.Database
{
  public static class Misc_Database
  {
    /// <summary>
    /// True when general param Site/SystemMode is 0 (cashless).
    /// </summary>
    public static Boolean IsCashlessMode()
    {
      return GeneralParam.GetInt32("Site", "SystemMode", 0) == 0;
    }
  }
}
