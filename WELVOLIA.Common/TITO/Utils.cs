using System;

namespace WELVOLIA.Common.TITO
{
  /// <summary>
  /// The system mode of the site, general param Site/SystemMode: 0 cashless, 1 TITO, 2 Mico 2,
  /// 3 Mico 3.
  /// </summary>
  public static class Utils
  {
    public static Boolean IsTitoMode()
    {
      return SystemMode() == 1;
    }

    public static Boolean IsMico2()
    {
      return SystemMode() == 2;
    }

    public static Boolean IsMico3()
    {
      return SystemMode() == 3;
    }

    private static Int32 SystemMode()
    {
      return GeneralParam.GetInt32("Site", "SystemMode", 0);
    }
  }
}
