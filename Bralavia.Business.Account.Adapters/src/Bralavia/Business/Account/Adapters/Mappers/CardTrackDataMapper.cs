/*
 * Copies card track data from the account domain entity to the WELVOLIA.Common CardTrackData
 * model: the card type, internal and external track data, correctness flag, sequence and site id.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CardTrackDataMapper
    {
        public WELVOLIA.Common.CardTrackData MapCardTrackData(Domain.Entities.CardTrackData cardTrackData)
        {
            // A null entity yields an empty model instead of null.
            return cardTrackData == null
                ? new WELVOLIA.Common.CardTrackData()
                : new WELVOLIA.Common.CardTrackData
                  {
                      CardType = cardTrackData.CardType,
                      ExternalTrackData = cardTrackData.ExternalTrackData,
                      InternalTrackData = cardTrackData.InternalTrackData,
                      IsCardC2GO = cardTrackData.IsCardC2GO,
                      IsCorrectTrackData = cardTrackData.IsCorrectTrackData,
                      Sequence = cardTrackData.Sequence,
                      SiteId = cardTrackData.SiteId
                  };
        }
    }
}
