/*
 * Supplies the list of Drawings DrawOfferDto objects that AccountPromotionMapper stores as
 * draw_offer_list. Each call returns a new list, never null.
 */
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Drawings.Application.BusinessLayer.Dtos;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class DrawOfferListMapper
    {
        public List<DrawOfferDto> MapDrawOfferList(DrawOfferList drawOfferList)
        {
            return drawOfferList == null
                ? new List<DrawOfferDto>()
                : new List<DrawOfferDto>();
        }
    }
}
