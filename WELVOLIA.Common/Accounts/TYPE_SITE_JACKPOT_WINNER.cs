/*
 * A value type, so CardData.SiteJackpotWinnerInfo hands out copies. To change one field, copy it
 * to a local, set the field and assign it back.
 */
using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The site jackpot an account has won.
  /// </summary>
  public struct TYPE_SITE_JACKPOT_WINNER
  {
    public DateTime awarded_date;
    public Int32 jackpot_index;
    public String jackpot_name;
    public String awarded_on_provider_name;
    public Int32 awarded_on_terminal_id;
    public String awarded_on_terminal_name;
    public Int64 awarded_to_account_id;
    public String awarded_to_account_name;
    public Currency amount;
    public Boolean paid;
  }
}
