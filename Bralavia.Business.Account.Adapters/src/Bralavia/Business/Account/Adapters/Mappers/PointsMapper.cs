/*
 * Converts points in both directions. Toward the domain it copies SqlMoney unless the model value
 * equals its default; toward the model it casts the domain Value.
 */
using WELVOLIA.Common;
using Points = Bralavia.Business.Common.Domain.Entities.Points;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class PointsMapper
    {
        public Points MapPoints(WELVOLIA.Common.Points modelPoints)
        {
            if (modelPoints.Equals(new WELVOLIA.Common.Points()))
            {
                return new Points();
            }
            return new Points
            {
                SqlMoney = modelPoints.SqlMoney
            };
        }

        /// <summary>
        /// The null-conditional access means a null domain Points passes null into the cast instead
        /// of throwing here.
        /// </summary>
        public WELVOLIA.Common.Points MapPoints(Points points)
        {
            return (WELVOLIA.Common.Points)points?.Value;
        }
    }
}
