/*
 * Carries only a count of draw offers, with no list items.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class DrawOfferList
    {
        public int Count { get; set; }
    }
}
