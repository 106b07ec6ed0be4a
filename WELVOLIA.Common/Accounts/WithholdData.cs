/*
 * Records the holder identity under which a withholding is written. The CardData constructor takes
 * a snapshot of the card's holder fields, while the empty constructor leaves every property at its
 * default for the caller to fill.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The holder data that a withholding (tax on a prize) is recorded under.
  /// </summary>
  public class WithholdData
  {
    public Int64 AccountId { get; set; }
    public String HolderId { get; set; }
    public String HolderId1 { get; set; }
    public String HolderId2 { get; set; }
    public AccountHolderIdType HolderIdType { get; set; }
    public Int64 HolderDocumentId1 { get; set; }
    public Int64 HolderDocumentId2 { get; set; }
    public String HolderName1 { get; set; }
    public String HolderName2 { get; set; }
    public String HolderName3 { get; set; }
    public String HolderName4 { get; set; }
    public String HolderFullName { get; set; }
    public Int32 HolderLevel { get; set; }
    public DateTime HolderBirthDate { get; set; }
    public Int32 HolderGender { get; set; }

    public WithholdData()
    {
    }

    /// <summary>
    /// Copies values when it runs, so later changes to Card's properties are not seen here. Card
    /// must not be null; a CardData from its own constructor already has PlayerTracking.
    /// </summary>
    public WithholdData(CardData Card)
    {
      AccountId = Card.AccountId;
      HolderId = Card.PlayerTracking.HolderId;
      HolderId1 = Card.PlayerTracking.HolderId1;
      HolderId2 = Card.PlayerTracking.HolderId2;
      // Takes PlayerTracking.HolderIdType, not HolderId1Type or HolderId2Type.
      HolderIdType = Card.PlayerTracking.HolderIdType;
      HolderDocumentId1 = Card.PlayerTracking.HolderDocumentId1;
      HolderDocumentId2 = Card.PlayerTracking.HolderDocumentId2;
      HolderName1 = Card.PlayerTracking.HolderName1;
      HolderName2 = Card.PlayerTracking.HolderName2;
      HolderName3 = Card.PlayerTracking.HolderName3;
      HolderName4 = Card.PlayerTracking.HolderName4;
      // HolderFullName comes from HolderName and HolderLevel from CardLevel, so the names differ
      // from the source.
      HolderFullName = Card.PlayerTracking.HolderName;
      HolderLevel = Card.PlayerTracking.CardLevel;
      HolderBirthDate = Card.PlayerTracking.HolderBirthDate;
      HolderGender = Card.PlayerTracking.HolderGender;
    }
  }
}
