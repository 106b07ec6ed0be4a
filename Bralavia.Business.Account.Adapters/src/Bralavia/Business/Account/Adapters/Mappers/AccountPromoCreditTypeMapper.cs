/*
 * Converts promo-count dictionaries in both directions between keys of the WELVOLIA
 * ACCOUNT_PROMO_CREDIT_TYPE enum and the domain AccountPromoCreditType enum, casting each key.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class AccountPromoCreditTypeMapper
    {
        public Dictionary<AccountPromoCreditType, int> MapDictionaryAccountPromoCreditType(
            Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, int> inAccountPromoCreditType)
        {
            // Keys convert by underlying number, not by name, so both enums must share values.
            // Distinct keys stay distinct, so ToDictionary never sees duplicates.
            return CastDict(inAccountPromoCreditType)
                .ToDictionary(entry => (AccountPromoCreditType)entry.Key, entry => (int)entry.Value);
        }

        public Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, int> MapDictionaryAccountPromoCreditType(
            Dictionary<AccountPromoCreditType, int> inAccountPromoCreditType)
        {
            return CastDict(inAccountPromoCreditType)
                .ToDictionary(entry => (ACCOUNT_PROMO_CREDIT_TYPE)entry.Key, entry => (int)entry.Value);
        }

        /// <summary>
        /// Yields each entry of the non-generic dictionary. A null argument throws
        /// NullReferenceException once ToDictionary starts enumerating.
        /// </summary>
        private static IEnumerable<DictionaryEntry> CastDict(IDictionary dictionary)
        {
            foreach (DictionaryEntry entry in dictionary) yield return entry;
        }
    }
}
