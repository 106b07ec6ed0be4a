/*
 * Converts the account domain's promotion entity into the WELVOLIA.Common AccountPromotion model,
 * one field at a time. Plain values such as dates, flags, filters, ids and names are copied across
 * directly. Amount, limit and reward values go through a shared CurrencyMapper, and the provider,
 * terminal, draw offer and frequency filter values go through their own list or filter mappers.
 * The helper mappers are built once in the constructor and reused on every call, so one instance
 * can map any number of promotions. A null entity produces a default-constructed model rather than
 * null.
 */
using System;
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    /// <summary>
    /// Holds no per-call state: its fields are readonly and set only in the constructor, so
    /// successive calls do not affect each other.
    /// </summary>
    public class AccountPromotionMapper
    {
        /// <summary>
        /// Named with its full Bralavia.Business.Common.Adapters.Mappers namespace.
        /// MapAccountPromotion uses it for the amount, limit and reward fields such as CashIn,
        /// DailyLimit, GlobalLimit, MinPlayed, TokenReward and WonLock.
        /// </summary>
        private readonly Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper _currencyMapper;
        /// <summary>
        /// Converts the entity's ProviderList into provider_list.
        /// </summary>
        private readonly ProviderListMapper _providerListMapper;
        /// <summary>
        /// Converts the entity's TerminalList into terminal_list.
        /// </summary>
        private readonly TerminalListMapper _terminalListMapper;
        /// <summary>
        /// Supplies draw_offer_list, whose element type is a DrawOfferDto from the Drawings
        /// business layer rather than a WELVOLIA.Common type.
        /// </summary>
        private readonly DrawOfferListMapper _drawOfferListMapper;
        /// <summary>
        /// Converts the entity's FrequencyFilter into frequency_filter.
        /// </summary>
        private readonly PromotionFrequencyFilterMapper _promotionFrequencyFilterMapper;

        /// <summary>
        /// Creates each helper mapper once per AccountPromotionMapper. None of them takes
        /// arguments, so building this mapper needs nothing from the caller.
        /// </summary>
        public AccountPromotionMapper()
        {
            _currencyMapper = new Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper();
            _providerListMapper = new ProviderListMapper();
            _terminalListMapper = new TerminalListMapper();
            _drawOfferListMapper = new DrawOfferListMapper();
            _promotionFrequencyFilterMapper = new PromotionFrequencyFilterMapper();
        }

        /// <summary>
        /// Most properties keep their meaning and only change naming style, from PascalCase on the
        /// entity to snake_case on the model; for example, AgeFrom becomes age_from. A few differ
        /// in casing instead: Promogameid becomes PromoGameId and Pyramidaldist becomes
        /// PyramidalDist, while Id and Name keep their names. When a field is added on either side,
        /// the pairing must be written by hand here.
        /// </summary>
        public WELVOLIA.Common.AccountPromotion MapAccountPromotion(Domain.Entities.AccountPromotion inputAccountPromotion)
        {
            // A null entity is not an error: the caller gets a model with every property at its
            // default, so the result can always be dereferenced. For a non-null entity, C# runs
            // the initializer assignments in the order written, so each nested mapper call happens
            // once per field, in this sequence.
            return inputAccountPromotion == null
                ? new WELVOLIA.Common.AccountPromotion()
                : new WELVOLIA.Common.AccountPromotion
                  {
                      actual_promo_date = inputAccountPromotion.ActualPromoDate,
                      age_filter = inputAccountPromotion.AgeFilter,
                      age_from = inputAccountPromotion.AgeFrom,
                      age_to = inputAccountPromotion.AgeTo,
                      anniversary_year_from = inputAccountPromotion.AnniversaryYearFrom,
                      anniversary_year_to = inputAccountPromotion.AnniversaryYearTo,
                      apply_tax = inputAccountPromotion.ApplyTax,
                      birthday_filter = inputAccountPromotion.BirthdayFilter,
                      cash_in = _currencyMapper.MapCurrency(inputAccountPromotion.CashIn),
                      cash_in_reward = _currencyMapper.MapCurrency(inputAccountPromotion.CashInReward),
                      created_account_filter = inputAccountPromotion.CreatedAccountFilter,
                      credit_type = inputAccountPromotion.CreditType,
                      daily_limit = _currencyMapper.MapCurrency(inputAccountPromotion.DailyLimit),
                      date_finish = inputAccountPromotion.DateFinish,
                      date_start = inputAccountPromotion.DateStart,
                      draw_offer_list = _drawOfferListMapper.MapDrawOfferList(inputAccountPromotion.DrawOfferList),
                      enabled = inputAccountPromotion.Enabled,
                      expiration_limit = inputAccountPromotion.ExpirationLimit,
                      expiration_type = inputAccountPromotion.ExpirationType,
                      expiration_value = inputAccountPromotion.ExpirationValue,
                      flags_awarded = inputAccountPromotion.FlagsAwarded,
                      flags_required = inputAccountPromotion.FlagsRequired,
                      frequency_filter = _promotionFrequencyFilterMapper.MapPromotionFrequencyFilter(inputAccountPromotion.FrequencyFilter),
                      gender_filter = inputAccountPromotion.GenderFilter,
                      global_daily_limit = _currencyMapper.MapCurrency(inputAccountPromotion.GlobalDailyLimit),
                      global_limit = _currencyMapper.MapCurrency(inputAccountPromotion.GlobalLimit),
                      global_monthly_limit = _currencyMapper.MapCurrency(inputAccountPromotion.GlobalMonthlyLimit),
                      Id = inputAccountPromotion.Id,
                      is_vip = inputAccountPromotion.IsVip,
                      last_executed = inputAccountPromotion.LastExecuted,
                      level_filter = inputAccountPromotion.LevelFilter,
                      min_cash_in = _currencyMapper.MapCurrency(inputAccountPromotion.MinCashIn),
                      min_cash_in_reward = _currencyMapper.MapCurrency(inputAccountPromotion.MinCashInReward),
                      min_played = _currencyMapper.MapCurrency(inputAccountPromotion.MinPlayed),
                      min_played_reward = _currencyMapper.MapCurrency(inputAccountPromotion.MinPlayedReward),
                      min_spent = _currencyMapper.MapCurrency(inputAccountPromotion.MinSpent),
                      min_spent_reward = _currencyMapper.MapCurrency(inputAccountPromotion.MinSpentReward),
                      monthly_limit = _currencyMapper.MapCurrency(inputAccountPromotion.MonthlyLimit),
                      must_expire = inputAccountPromotion.MustExpire,
                      Name = inputAccountPromotion.Name,
                      next_execution = inputAccountPromotion.NextExecution,
                      num_tokens = inputAccountPromotion.NumTokens,
                      played = _currencyMapper.MapCurrency(inputAccountPromotion.Played),
                      played_reward = _currencyMapper.MapCurrency(inputAccountPromotion.PlayedReward),
                      points_to_credits_id = inputAccountPromotion.PointsToCreditsId,
                      PromoGameId = inputAccountPromotion.Promogameid,
                      PromoGamePctByCharge = inputAccountPromotion.Promogamepctbycharge,
                      PromoGameReturnPricePct = inputAccountPromotion.Promogamereturnpricepct,
                      provider_list = _providerListMapper.MapProviderList(inputAccountPromotion.ProviderList),
                      PyramidalDist = inputAccountPromotion.Pyramidaldist,
                      schedule1_time_from = inputAccountPromotion.Schedule1TimeFrom,
                      schedule1_time_to = inputAccountPromotion.Schedule1TimeTo,
                      schedule2_enabled = inputAccountPromotion.Schedule2Enabled,
                      schedule2_time_from = inputAccountPromotion.Schedule2TimeFrom,
                      schedule2_time_to = inputAccountPromotion.Schedule2TimeTo,
                      schedule_weekdays = inputAccountPromotion.ScheduleWeekdays,
                      special_permission = inputAccountPromotion.SpecialPermission,
                      spent = _currencyMapper.MapCurrency(inputAccountPromotion.Spent),
                      spent_reward = _currencyMapper.MapCurrency(inputAccountPromotion.SpentReward),
                      terminal_list = _terminalListMapper.MapTerminalList(inputAccountPromotion.TerminalList),
                      token_name = inputAccountPromotion.TokenName,
                      token_reward = _currencyMapper.MapCurrency(inputAccountPromotion.TokenReward),
                      type = inputAccountPromotion.Type,
                      won_lock = _currencyMapper.MapCurrency(inputAccountPromotion.WonLock),
                      won_lock_enabled = inputAccountPromotion.WonLockEnabled,
                      working_days_included = inputAccountPromotion.WorkingDaysIncluded
                  };
        }
    }
}
