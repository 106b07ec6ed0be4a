/*
 * Holds one account's card data as the cashier layer passes it around: flat account fields plus
 * holder data in PlayerTrackingData and the terminal session in PlaySession. DB_CardGetAllData
 * fills only part of it: track data, site id, type, blocked flag, balances, max devolution,
 * points, holder name and email, terminal and play session. Other properties keep what the
 * constructor or caller left. WithholdData copies holder fields out of PlayerTracking, and
 * DB_CardCreditAdd reads AccountBalance and HolderName to build its voucher.
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;
using WELVOLIA.Common.CreditLines;

namespace WELVOLIA.Common
{
  /// <summary>
  /// An account's card data as the cashier layer carries it. The nested parts are created empty,
  /// so fresh card data can be read and mapped before it is loaded.
  /// </summary>
  public partial class CardData
  {
    /// <summary>
    /// DB_CardGetAllData sets it to the requested id only after a row is found. When no row
    /// matches, nothing on the card is changed.
    /// </summary>
    public Int64 AccountId { get; set; }
    public String TrackData { get; set; }
    /// <summary>
    /// Derived on read from TrackData through CardTrackData, not read from a column.
    /// </summary>
    public Int32 SiteId { get; set; }
    public AccountAcType AccountType { get; set; }
    /// <summary>
    /// Read as redeemable, promo redeemable and promo not redeemable balances. DB_CardCreditAdd
    /// builds the final balance by adding its redeemable amount to the first and its not redeemable
    /// amount to the third.
    /// </summary>
    public MultiPromos.AccountBalance AccountBalance { get; set; }
    /// <summary>
    /// Copied from AccountBalance.TotalBalance at read time. As a separate property it does not
    /// follow later changes to AccountBalance.
    /// </summary>
    public Currency CurrentBalance { get; set; }
    public Currency Deposit { get; set; }
    public Currency MaxDevolution { get; set; }
    public Currency MaxDevolutionForChips { get; set; }
    public Currency NonRedeemableWonLock { get; set; }
    public Currency Nr1Withhold { get; set; }
    public Currency PromotionToRedeemableAmount { get; set; }
    public Boolean PromotionToRedeemableAllowed { get; set; }
    public Boolean WonLockExists { get; set; }
    /// <summary>
    /// Cast straight from the column, so a NULL fails the cast; the read catches that and returns
    /// false.
    /// </summary>
    public Boolean Blocked { get; set; }
    public AccountBlockReason BlockReason { get; set; }
    public String BlockDescription { get; set; }
    public Boolean CardPaid { get; set; }
    public Int32 CardReplacementCount { get; set; }
    public Boolean IsActiveC2GO { get; set; }
    public Boolean IsCardC2Go { get; set; }
    public String LastC2GOTrackNumber { get; set; }
    public Boolean IsLocked { get; set; }
    public Boolean IsRecycled { get; set; }
    public Boolean IsVirtualCard { get; set; }
    /// <summary>
    /// The read sets it true exactly when PlaySessionId is not zero, so a NULL session column, read
    /// as 0, means not logged in. It is not updated when PlaySessionId is changed later.
    /// </summary>
    public Boolean IsLoggedIn { get; set; }
    /// <summary>
    /// 0 when the column is NULL.
    /// </summary>
    public Int32 LoggedInTerminalId { get; set; }
    public String LoggedInTerminalName { get; set; }
    public String LoggedInTerminalProvider { get; set; }
    public TerminalTypes LoggedInTerminalType { get; set; }
    public DateTime NotValidBefore { get; set; }
    public DateTime NotValidAfter { get; set; }
    public AccountPointsStatus PointsStatus { get; set; }
    public Boolean IsSiteJackpotWinner { get; set; }
    public TYPE_SITE_JACKPOT_WINNER SiteJackpotWinnerInfo { get; set; }
    public Int64 Timestamp { get; set; }
    /// <summary>
    /// Created empty by the constructor. Indexing a credit type that was never added throws
    /// KeyNotFoundException, so look up with TryGetValue or ContainsKey.
    /// </summary>
    public Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, Int32> NumberOfPromosByCreditType { get; set; }
    public Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, Int32> NumberOfCoverCouponByCreditType { get; set; }
    public CreditLine CreditLineData { get; set; }
    public CancellableData Cancellable { get; set; }
    /// <summary>
    /// The read writes into the existing PlayerTracking and CurrentPlaySession rather than
    /// replacing them, so references taken before a read see the loaded values.
    /// </summary>
    public PlayerTrackingData PlayerTracking { get; set; }
    public PlaySession CurrentPlaySession { get; set; }

    /// <summary>
    /// Creates every nested object and dictionary and sets TrackData to empty, so a fresh instance
    /// can be passed to WithholdData or mapped without null checks on those parts. Other strings,
    /// such as BlockDescription, start null.
    /// </summary>
    public CardData()
    {
      TrackData = String.Empty;
      AccountBalance = new MultiPromos.AccountBalance();
      NumberOfPromosByCreditType = new Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, Int32>();
      NumberOfCoverCouponByCreditType = new Dictionary<ACCOUNT_PROMO_CREDIT_TYPE, Int32>();
      CreditLineData = new CreditLine();
      Cancellable = new CancellableData();
      PlayerTracking = new PlayerTrackingData();
      CurrentPlaySession = new PlaySession();
    }

    /// <summary>
    /// The account holder's personal data and points.
    /// </summary>
    public class PlayerTrackingData
    {
      /// <summary>
      /// Starts empty and is set to empty when the column is NULL. DB_CardCreditAdd puts it after
      /// the operation id in the voucher title, for example Recharge 57 followed by the name.
      /// </summary>
      public String HolderName { get; set; }
      public String HolderId { get; set; }
      public AccountHolderIdType HolderIdType { get; set; }
      /// <summary>
      /// The read puts the column value here and its Math.Truncate in TruncatedPoints. For example,
      /// 12.75 gives 12, and -12.75 gives -12, since truncation goes toward zero.
      /// </summary>
      public Points CurrentPoints { get; set; }
      public Points TruncatedPoints { get; set; }
      public Points CurrentPointsBar { get; set; }
      public Points CurrentPointsCreditNR { get; set; }
      public String HolderAddress01 { get; set; }
      public String HolderAddress02 { get; set; }
      public String HolderAddress03 { get; set; }
      public String HolderCity { get; set; }
      public String HolderZip { get; set; }
      /// <summary>
      /// Empty when the column is NULL. It is the only holder field besides HolderName that the
      /// read fills.
      /// </summary>
      public String HolderEmail01 { get; set; }
      public String HolderEmail02 { get; set; }
      public String HolderTwitter { get; set; }
      public String HolderPhone01 { get; set; }
      public String HolderPhone02 { get; set; }
      public String HolderComments { get; set; }
      public Int32 HolderCountryPhoneCode { get; set; }
      public Int32 HolderGender { get; set; }
      public Int32 HolderMaritalStatus { get; set; }
      public DateTime HolderBirthDate { get; set; }
      public String HolderBirthDateText { get; set; }
      /// <summary>
      /// WithholdData records this as HolderLevel.
      /// </summary>
      public Int32 CardLevel { get; set; }
      public DateTime LastAddedPoints { get; set; }
      public DateTime CardCreationDate { get; set; }
      public DateTime LevelUpgradeDate { get; set; }
      public Int32 SubType { get; set; }
      public DateTime HolderLevelEntered { get; set; }
      public DateTime HolderLevelExpiration { get; set; }
      public Int32 HolderLevelNotify { get; set; }
      public String Pin { get; set; }
      public Int32 PinFailures { get; set; }
      public String HolderId1 { get; set; }
      public String HolderId2 { get; set; }
      public String HolderId3 { get; set; }
      public AccountHolderIdType HolderId1Type { get; set; }
      public AccountHolderIdType HolderId2Type { get; set; }
      public String HolderId3Type { get; set; }
      public Int64 HolderDocumentId1 { get; set; }
      public Int64 HolderDocumentId2 { get; set; }
      public String HolderName1 { get; set; }
      public String HolderName2 { get; set; }
      public String HolderName3 { get; set; }
      public String HolderName4 { get; set; }
      public DateTime HolderWeddingDate { get; set; }
      public String HolderWeddingDateText { get; set; }
      public String HolderOccupation { get; set; }
      public Int32 HolderOccupationId { get; set; }
      public String HolderExtNumber { get; set; }
      public Int64 HolderNationality { get; set; }
      public Int64 HolderBirthCountry { get; set; }
      public Int32 HolderFedEntity { get; set; }
      public Int32 HolderAddressCountry { get; set; }
      public AddressValidation HolderAddressValidation { get; set; }
      /// <summary>
      /// Holder and beneficiary get separate lists, both created empty by the constructor.
      /// </summary>
      public DocumentList HolderScannedDocs { get; set; }
      public Boolean HolderHasBeneficiary { get; set; }
      public String BeneficiaryName { get; set; }
      public String BeneficiaryName1 { get; set; }
      public String BeneficiaryName2 { get; set; }
      public String BeneficiaryName3 { get; set; }
      public DateTime BeneficiaryBirthDate { get; set; }
      public String BeneficiaryBirthDateText { get; set; }
      public Int32 BeneficiaryGender { get; set; }
      public String BeneficiaryOccupation { get; set; }
      public Int32 BeneficiaryOccupationId { get; set; }
      public AccountHolderIdType BeneficiaryId1Type { get; set; }
      public String BeneficiaryId1 { get; set; }
      public AccountHolderIdType BeneficiaryId2Type { get; set; }
      public String BeneficiaryId2 { get; set; }
      public String BeneficiaryId3Type { get; set; }
      public String BeneficiaryId3 { get; set; }
      public DocumentList BeneficiaryScannedDocs { get; set; }
      public Boolean HolderIsVIP { get; set; }
      public Boolean ShowCommentsOnCashier { get; set; }
      public DateTime ConstancyPrinted { get; set; }
      public DateTime ConstancySigned { get; set; }

      /// <summary>
      /// Only HolderName and the two document lists are set. The remaining strings start null until
      /// a caller fills them.
      /// </summary>
      public PlayerTrackingData()
      {
        HolderName = String.Empty;
        HolderScannedDocs = new DocumentList();
        BeneficiaryScannedDocs = new DocumentList();
      }
    }

    /// <summary>
    /// The account's play session on a terminal and its totals.
    /// </summary>
    public class PlaySession
    {
      /// <summary>
      /// DB_CardGetAllData sets it from the current play session column, or 0 when that is NULL,
      /// and derives IsLoggedIn from it. The totals below are not read there.
      /// </summary>
      public Int64 PlaySessionId { get; set; }
      public DateTime Started { get; set; }
      public DateTime LastActivity { get; set; }
      public Currency InitialBalance { get; set; }
      public Currency FinalBalance { get; set; }
      public Number PlayedCount { get; set; }
      public Currency PlayedAmount { get; set; }
      public Number WonCount { get; set; }
      public Currency WonAmount { get; set; }
      public Boolean BalanceMismatch { get; set; }
      public Currency CashIn { get; set; }
      public Currency TotalCashIn { get; set; }
      public Currency TotalPlayedAmount { get; set; }
      public Currency TotalWonAmount { get; set; }
      public Currency TotalCashOut { get; set; }
    }
  }
}
