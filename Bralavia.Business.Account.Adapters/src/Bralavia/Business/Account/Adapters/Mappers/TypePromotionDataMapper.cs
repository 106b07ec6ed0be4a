/*
 * Converts a TypePromotionData into a TYPE_PROMOTION_DATA. Scalar settings are copied straight
 * across, such as schedule times, the gender, birthday, age and level filters, expiration values
 * and flags. Nested values go through five helper mappers created together in the constructor: one
 * CurrencyMapper for the amounts and limits, and separate mappers for the frequency filter and for
 * the provider, terminal and draw-offer lists. The helpers sit in readonly fields and are reused
 * on each call. A null input gives an empty TYPE_PROMOTION_DATA instead of null.
 */
using WELVOLIA.Common.Promotion;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TypePromotionDataMapper
    {
        /// <summary>
        /// Written with its full namespace so the field binds to the
        /// Business.Common.Adapters.Mappers type, whatever other CurrencyMapper may be visible from
        /// this namespace. This one instance converts all nineteen money fields in
        /// MapTypePromotionData.
        /// </summary>
        private readonly Business.Common.Adapters.Mappers.CurrencyMapper _currencyMapper;
        /// <summary>
        /// The provider, terminal and draw-offer lists each have their own converter, matched one
        /// to one with provider_list, terminal_list and draw_offer_list.
        /// </summary>
        private readonly ProviderListMapper _providerListMapper;
        private readonly TerminalListMapper _terminalListMapper;
        private readonly DrawOfferListMapper _drawOfferListMapper;
        /// <summary>
        /// Converts the FrequencyFilter member, the one filter that is not a plain copied value.
        /// </summary>
        private readonly PromotionFrequencyFilterMapper _promotionFrequencyFilterMapper;

        /// <summary>
        /// All five helpers are built here and, being readonly, are never replaced, so one
        /// TypePromotionDataMapper can serve many conversions.
        /// </summary>
        public TypePromotionDataMapper()
        {
            _currencyMapper = new Business.Common.Adapters.Mappers.CurrencyMapper();
            _providerListMapper = new ProviderListMapper();
            _terminalListMapper = new TerminalListMapper();
            _drawOfferListMapper = new DrawOfferListMapper();
            _promotionFrequencyFilterMapper = new PromotionFrequencyFilterMapper();
        }

        public TYPE_PROMOTION_DATA MapTypePromotionData(
            TypePromotionData inputTypePromotionData)
        {

            // A null input returns a default-constructed TYPE_PROMOTION_DATA whose members are
            // whatever its parameterless constructor leaves. The helper mappers are not called in
            // that case.
            if (inputTypePromotionData == null)
            {
                return new TYPE_PROMOTION_DATA();
            }

            // Names mostly change from PascalCase to snake_case, as DateStart into date_start and
            // MinCashInReward into min_cash_in_reward. Id and Name keep their casing, and the four
            // promo-game values go the other way, as Promogameid into PromoGameId and
            // Pyramidaldist into PyramidalDist. Nothing is matched automatically, so a field added
            // to either type needs its own line here. Each reward amount, such as cash_in_reward,
            // is converted from its own source member and is not derived from its threshold.
            return new TYPE_PROMOTION_DATA()
            {
                Id = inputTypePromotionData.Id,
                Name = inputTypePromotionData.Name,
                enabled = inputTypePromotionData.Enabled,
                special_permission = inputTypePromotionData.SpecialPermission,
                type = inputTypePromotionData.Type,
                date_start = inputTypePromotionData.DateStart,
                date_finish = inputTypePromotionData.DateFinish,
                schedule_weekdays = inputTypePromotionData.ScheduleWeekdays,
                schedule1_time_from = inputTypePromotionData.Schedule1TimeFrom,
                schedule1_time_to = inputTypePromotionData.Schedule1TimeTo,
                schedule2_enabled = inputTypePromotionData.Schedule2Enabled,
                schedule2_time_from = inputTypePromotionData.Schedule2TimeFrom,
                schedule2_time_to = inputTypePromotionData.Schedule2TimeTo,
                gender_filter = inputTypePromotionData.GenderFilter,
                birthday_filter = inputTypePromotionData.BirthdayFilter,
                age_filter = inputTypePromotionData.AgeFilter,
                age_from = inputTypePromotionData.AgeFrom,
                age_to = inputTypePromotionData.AgeTo,
                level_filter = inputTypePromotionData.LevelFilter,
                frequency_filter = _promotionFrequencyFilterMapper.MapPromotionFrequencyFilter(inputTypePromotionData.FrequencyFilter),
                min_cash_in = _currencyMapper.MapCurrency(inputTypePromotionData.MinCashIn),
                min_cash_in_reward = _currencyMapper.MapCurrency(inputTypePromotionData.MinCashInReward),
                won_lock_enabled = inputTypePromotionData.WonLockEnabled,
                won_lock = _currencyMapper.MapCurrency(inputTypePromotionData.WonLock),
                cash_in = _currencyMapper.MapCurrency(inputTypePromotionData.CashIn),
                cash_in_reward = _currencyMapper.MapCurrency(inputTypePromotionData.CashInReward),
                num_tokens = inputTypePromotionData.NumTokens,
                token_name = inputTypePromotionData.TokenName,
                token_reward = _currencyMapper.MapCurrency(inputTypePromotionData.TokenReward),
                daily_limit = _currencyMapper.MapCurrency(inputTypePromotionData.DailyLimit),
                monthly_limit = _currencyMapper.MapCurrency(inputTypePromotionData.MonthlyLimit),
                global_daily_limit = _currencyMapper.MapCurrency(inputTypePromotionData.GlobalDailyLimit),
                global_monthly_limit = _currencyMapper.MapCurrency(inputTypePromotionData.GlobalMonthlyLimit),
                global_limit = _currencyMapper.MapCurrency(inputTypePromotionData.GlobalLimit),
                min_spent = _currencyMapper.MapCurrency(inputTypePromotionData.MinSpent),
                min_spent_reward = _currencyMapper.MapCurrency(inputTypePromotionData.MinSpentReward),
                spent = _currencyMapper.MapCurrency(inputTypePromotionData.Spent),
                spent_reward = _currencyMapper.MapCurrency(inputTypePromotionData.SpentReward),
                min_played = _currencyMapper.MapCurrency(inputTypePromotionData.MinPlayed),
                min_played_reward = _currencyMapper.MapCurrency(inputTypePromotionData.MinPlayedReward),
                played = _currencyMapper.MapCurrency(inputTypePromotionData.Played),
                played_reward = _currencyMapper.MapCurrency(inputTypePromotionData.PlayedReward),
                last_executed = inputTypePromotionData.LastExecuted,
                next_execution = inputTypePromotionData.NextExecution,
                provider_list = _providerListMapper.MapProviderList(inputTypePromotionData.ProviderList),
                terminal_list = _terminalListMapper.MapTerminalList(inputTypePromotionData.TerminalList),
                draw_offer_list = _drawOfferListMapper.MapDrawOfferList(inputTypePromotionData.DrawOfferList),
                expiration_type = inputTypePromotionData.ExpirationType,
                expiration_value = inputTypePromotionData.ExpirationValue,
                actual_promo_date = inputTypePromotionData.ActualPromoDate,
                credit_type = inputTypePromotionData.CreditType,
                must_expire = inputTypePromotionData.MustExpire,
                flags_awarded = inputTypePromotionData.FlagsAwarded,
                flags_required = inputTypePromotionData.FlagsRequired,
                expiration_limit = inputTypePromotionData.ExpirationLimit,
                points_to_credits_id = inputTypePromotionData.PointsToCreditsId,
                is_vip = inputTypePromotionData.IsVip,
                created_account_filter = inputTypePromotionData.CreatedAccountFilter,
                working_days_included = inputTypePromotionData.WorkingDaysIncluded,
                anniversary_year_from = inputTypePromotionData.AnniversaryYearFrom,
                anniversary_year_to = inputTypePromotionData.AnniversaryYearTo,
                apply_tax = inputTypePromotionData.ApplyTax,
                PromoGameId = inputTypePromotionData.Promogameid,
                PyramidalDist = inputTypePromotionData.Pyramidaldist,
                PromoGameReturnPricePct = inputTypePromotionData.Promogamereturnpricepct,
                PromoGamePctByCharge = inputTypePromotionData.Promogamepctbycharge
            };
        }
    }
}
