/*
 * The two MapTypeSiteJackpotWinner overloads are chosen by argument type, one per direction. Each
 * copies the award date, jackpot index and name, the provider, terminal and account details and
 * the paid flag field for field. Their empty-input tests differ: one checks the WELVOLIA value
 * against its type default, the other checks the domain object for null.
 */
using System;
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    /// <summary>
    /// Converts site jackpot winners in both directions between the WELVOLIA.Common structure and
    /// the domain entity. The amount goes through a CurrencyMapper in each direction.
    /// </summary>
    public class TypeSiteJackpotWinnerMapper
    {
        /// <summary>
        /// Shared by both overloads: it turns amount into Amount on the way in and Amount back into
        /// amount on the way out.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;

        public TypeSiteJackpotWinnerMapper()
        {
            _currencyMapper = new CurrencyMapper();
        }

        public TypeSiteJackpotWinner MapTypeSiteJackpotWinner(WELVOLIA.Common.TYPE_SITE_JACKPOT_WINNER typeSiteJackpot)
        {
            // The source is compared through Equals with default(TYPE_SITE_JACKPOT_WINNER), not
            // with null. An input equal to that default yields an empty TypeSiteJackpotWinner, and
            // any other input is mapped in full.
            if (typeSiteJackpot.Equals(default(WELVOLIA.Common.TYPE_SITE_JACKPOT_WINNER)))
            {
                return new TypeSiteJackpotWinner();
            }
            return new TypeSiteJackpotWinner
            {
                AwardedDate = typeSiteJackpot.awarded_date,
                JackpotIndex = typeSiteJackpot.jackpot_index,
                JackpotName = typeSiteJackpot.jackpot_name,
                AwardedOnProviderName = typeSiteJackpot.awarded_on_provider_name,
                AwardedOnTerminalId = typeSiteJackpot.awarded_on_terminal_id,
                AwardedOnTerminalName = typeSiteJackpot.awarded_on_terminal_name,
                AwardedToAccountId = typeSiteJackpot.awarded_to_account_id,
                AwardedToAccountName = typeSiteJackpot.awarded_to_account_name,
                Amount = _currencyMapper.MapCurrency(typeSiteJackpot.amount),
                Paid = typeSiteJackpot.paid
            };
        }

        public WELVOLIA.Common.TYPE_SITE_JACKPOT_WINNER MapTypeSiteJackpotWinner(TypeSiteJackpotWinner siteJackpotWinnerInfo)
        {
            // A null domain winner maps to a freshly constructed TYPE_SITE_JACKPOT_WINNER instead
            // of null.
            if (siteJackpotWinnerInfo == null) return new WELVOLIA.Common.TYPE_SITE_JACKPOT_WINNER();
            
            return new WELVOLIA.Common.TYPE_SITE_JACKPOT_WINNER()
            {
                amount = _currencyMapper.MapCurrency(siteJackpotWinnerInfo.Amount),
                awarded_date = siteJackpotWinnerInfo.AwardedDate,
                awarded_on_provider_name = siteJackpotWinnerInfo.AwardedOnProviderName,
                awarded_on_terminal_id = siteJackpotWinnerInfo.AwardedOnTerminalId,
                awarded_on_terminal_name = siteJackpotWinnerInfo.AwardedOnTerminalName,
                awarded_to_account_id = siteJackpotWinnerInfo.AwardedToAccountId,
                awarded_to_account_name = siteJackpotWinnerInfo.AwardedToAccountName,
                jackpot_index = siteJackpotWinnerInfo.JackpotIndex,
                jackpot_name = siteJackpotWinnerInfo.JackpotName,
                paid = siteJackpotWinnerInfo.Paid
            };
        }
    }
}
