/*
 * Wraps a decimal rate, used as TaxParameterDto's TaxPct.
 */
namespace Bralavia.Business.Common.Domain.Entities
{
    public class Percentage
    {
        public decimal Decimal { get; set; }
    }
}
