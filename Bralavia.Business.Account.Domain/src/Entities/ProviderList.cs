using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Wraps only the list type, so providers themselves are not carried here.
    /// </summary>
    public class ProviderList 
    {
        public ProviderListType ListType { get; set; }
    }
}
