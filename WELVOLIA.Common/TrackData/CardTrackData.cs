using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A card's track data: digits only and not empty; its first four digits are the site id.
  /// The internal track data is the external string as it is.
  /// </summary>
  public class CardTrackData
  {
    public const Int32 SITE_ID_DIGITS = 4;

    public String ExternalTrackData { get; set; }
    public String InternalTrackData { get; set; }
    public Boolean IsCorrectTrackData { get; set; }
    public Int32 SiteId { get; set; }
    public CardTypes CardType { get; set; }
    public Boolean IsCardC2GO { get; set; }
    public Int64 Sequence { get; set; }

    public CardTrackData()
    {
    }

    public CardTrackData(String TrackData)
    {
      ExternalTrackData = TrackData;
      InternalTrackData = TrackData;
      IsCorrectTrackData = !String.IsNullOrEmpty(TrackData);

      foreach (Char _char in TrackData ?? String.Empty)
      {
        if (_char < '0' || _char > '9')
        {
          IsCorrectTrackData = false;
        }
      }

      if (IsCorrectTrackData && TrackData.Length >= SITE_ID_DIGITS)
      {
        SiteId = Int32.Parse(TrackData.Substring(0, SITE_ID_DIGITS));
      }
    }
  }

  /// <summary>
  /// Track data as a kiosk or an outside system sends it.
  /// </summary>
  public class ExternalTrackData : CardTrackData
  {
    public ExternalTrackData(String TrackData) : base(TrackData)
    {
    }
  }
}
