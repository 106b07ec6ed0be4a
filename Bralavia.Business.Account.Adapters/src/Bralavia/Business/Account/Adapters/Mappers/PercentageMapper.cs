/*
 * Converts a model Percentage into the domain Percentage by an explicit cast to decimal. It
 * returns an empty domain Percentage when the input equals the default-constructed model value.
 */
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class PercentageMapper
    {
        public Percentage MapPercentage(WELVOLIA.Common.Percentage modelPercentage)
        {
            if (modelPercentage.Equals(new WELVOLIA.Common.Percentage()))
            {
                return new Percentage();
            }

            return new Percentage { Decimal = (decimal)modelPercentage };
        }
    }
}
