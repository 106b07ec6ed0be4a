/*
 * Copies ListType from a domain provider list into a new WELVOLIA.Common ProviderList; a null
 * input gives an empty ProviderList instead of null.
 */
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class ProviderListMapper
    {
        public ProviderList MapProviderList(Domain.Entities.ProviderList inputProviderList)
        {
            if (inputProviderList == null) return new ProviderList();

            return new ProviderList
            {
                ListType = inputProviderList.ListType
            };
        }
    }
}
