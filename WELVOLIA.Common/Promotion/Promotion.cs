using System;
using System.Collections.Generic;
using System.Data;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Drawings.Application.BusinessLayer.Dtos;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common.Promotion
{
  /// <summary>
  /// A promotion's rules: schedule, filters, rewards, limits and expiration.
  /// </summary>
  public class TYPE_PROMOTION_DATA
  {
    /// <summary>
    /// Public fields: reference-type members such as the lists and DataTables are null until set,
    /// and DateTime fields are DateTime.MinValue.
    /// </summary>
    public Int64 Id;
    public String Name;
    public Boolean enabled;
    public PromotionSpecialPermission special_permission;
    public PromotionType type;
    public DateTime date_start;
    public DateTime date_finish;
    public Int32 schedule_weekdays;
    public Int32 schedule1_time_from;
    public Int32 schedule1_time_to;
    public Boolean schedule2_enabled;
    public Int32 schedule2_time_from;
    public Int32 schedule2_time_to;
    public PromotionGenderFilter gender_filter;
    public PromotionBirthdayFilter birthday_filter;
    /// <summary>
    /// Typed as PromotionBirthdayFilter, the same as birthday_filter.
    /// </summary>
    public PromotionBirthdayFilter age_filter;
    public Int32 age_from;
    public Int32 age_to;
    public Int32 level_filter;
    public PROMOTION_FREQUENCY_FILTER frequency_filter;
    public Currency min_cash_in;
    public Currency min_cash_in_reward;
    public Boolean won_lock_enabled;
    public Currency won_lock;
    public Currency cash_in;
    public Currency cash_in_reward;
    public Int32 num_tokens;
    public String token_name;
    public Currency token_reward;
    public Currency daily_limit;
    public Currency monthly_limit;
    public Currency global_daily_limit;
    public Currency global_monthly_limit;
    public Currency global_limit;
    public Currency min_spent;
    public Currency min_spent_reward;
    public Currency spent;
    public Currency spent_reward;
    public Currency min_played;
    public Currency min_played_reward;
    public Currency played;
    public Currency played_reward;
    public DateTime last_executed;
    public DateTime next_execution;
    public ProviderList provider_list;
    public TerminalList terminal_list;
    /// <summary>
    /// Null until set; an empty list and a null list are different states to callers.
    /// </summary>
    public List<DrawOfferDto> draw_offer_list;
    public ExpirationType expiration_type;
    public Int32 expiration_value;
    public DateTime actual_promo_date;
    public AccountPromoCreditType credit_type;
    public DateTime must_expire;
    /// <summary>
    /// Null until set, like flags_required.
    /// </summary>
    public DataTable flags_awarded;
    public DataTable flags_required;
    public DateTime expiration_limit;
    public Int64 points_to_credits_id;
    public Boolean is_vip;
    public PromotionCreatedAccountFilter created_account_filter;
    public Int32 working_days_included;
    public Int32 anniversary_year_from;
    public Int32 anniversary_year_to;
    public Boolean apply_tax;
    public Int64 PromoGameId;
    public String PyramidalDist;
    public Decimal PromoGameReturnPricePct;
    public Decimal PromoGamePctByCharge;
  }

  /// <summary>
  /// A promotion's frequency filter: minimum cash-in within the last days.
  /// </summary>
  public class PROMOTION_FREQUENCY_FILTER
  {
    /// <summary>
    /// LastDays, MinDays and MinCashIn are 0 until set.
    /// </summary>
    public Int32 LastDays;
    public Int32 MinDays;
    public Currency MinCashIn;
  }

  /// <summary>
  /// The account data a promotion's filters are checked against.
  /// </summary>
  public class TYPE_ACCOUNT_DATA
  {
    public Int64 id;
    public AccountType user_type;
    public Boolean blocked;
    public AccountHolderGender holder_gender;
    public DateTime holder_birth_date;
    public Int32 holder_level;
    public Int32 terminal_id;
    public Boolean is_logged_in;
    public Boolean is_virtual;
    /// <summary>
    /// Null until set; its totals come only from its three buckets.
    /// </summary>
    public AccountBalance balance;
    public Boolean is_vip;
    public DateTime created;
  }

  /// <summary>
  /// The promotional credit already given, against the promotion's limits.
  /// </summary>
  public class TYPE_PROMO_CREDIT_USED
  {
    /// <summary>
    /// Decimal, while the limits they are held against are Currency.
    /// </summary>
    public Decimal account_daily_credit_used;
    public Decimal account_monthly_credit_used;
    public Decimal global_daily_credit_used;
    public Decimal global_monthly_credit_used;
    public Decimal global_credit_used;
  }
}
