/*
 * Holds a card's internal and external track strings with its card type, site and sequence, plus
 * IsCorrectTrackData, a flag that callers set to mark the track data valid.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class CardTrackData
    {
        public bool IsCardC2GO { get; set; }
        public string InternalTrackData { get; set; }
        public string ExternalTrackData { get; set; }
        public CardTypes CardType { get; set; }
        public int SiteId { get; set; }
        public long Sequence { get; set; }
        public bool IsCorrectTrackData { get; set; }
    }
}
