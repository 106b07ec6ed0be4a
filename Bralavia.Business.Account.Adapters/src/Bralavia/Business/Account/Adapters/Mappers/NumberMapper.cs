/*
 * Converts the model Number to the domain Number, copying Int32 only when the input differs from a
 * newly constructed default Number.
 */
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class NumberMapper
    {
        public Number MapNumber(WELVOLIA.Common.Number number)
        {
            if (number.Equals(new WELVOLIA.Common.Number()))
            {
                return new Number();
            }
            return new Number { Int32 = number.Int32 };
        }
    }
}
