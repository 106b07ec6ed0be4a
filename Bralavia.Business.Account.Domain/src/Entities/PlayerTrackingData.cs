/*
 * Holds a player's tracking profile: holder identity, contact and address details, points, card
 * level dates, PIN state, beneficiary details and scanned documents. Apart from two read-only
 * properties, every member is a plain auto-property. PreferredHolderId and PreferredHolderIdType
 * test the same three id slots in the same order, HolderId, then HolderId1, then HolderId2. The id
 * and the type they return therefore come from the same slot.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using System;
    using System.Collections.Generic;
    using Bralavia.Business.Account.Domain.Enums;
    using Bralavia.Business.Common.Domain.Entities;

    public class PlayerTrackingData
    {
        public string HolderName { get; set; }
        public string HolderId { get; set; }
        public Points CurrentPoints { get; set; }
        public Points TruncatedPoints { get; set; } // NR
        public Points CurrentPointsBar { get; set; }
        public Points CurrentPointsCreditNR { get; set; }
        public string HolderAddress01 { get; set; }
        public string HolderAddress02 { get; set; }
        public string HolderAddress03 { get; set; }
        public string HolderCity { get; set; }
        public string HolderZip { get; set; }
        public string HolderEmail01 { get; set; }
        public string HolderEmail02 { get; set; }
        public string HolderTwitter { get; set; }
        public string HolderPhone01 { get; set; }
        public string HolderPhone02 { get; set; }
        public string HolderComments { get; set; }
        public int HolderCountryPhoneCode { get; set; }
        public int HolderGender { get; set; }
        public int HolderMaritalStatus { get; set; }
        /// <summary>
        /// The birth date, the wedding date and the beneficiary birth date each have a companion
        /// Text string, and these are stored separately and not kept in sync. An unset DateTime is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime HolderBirthDate { get; set; }
        public string HolderBirthDateText { get; set; }
        public int CardLevel { get; set; }
        public DateTime LastAddedPoints { get; set; }
        public DateTime CardCreationDate { get; set; } //Identification date
        public DateTime LevelUpgradeDate { get; set; }
        public int SubType { get; set; }
        public DateTime HolderLevelEntered { get; set; }
        public DateTime HolderLevelExpiration { get; set; }
        public int HolderLevelNotify { get; set; }
        public string Pin { get; set; }
        /// <summary>
        /// PinFailures is a plain counter that nothing here increments, resets or caps.
        /// </summary>
        public int PinFailures { get; set; }
        public string HolderId1 { get; set; }
        public string HolderId2 { get; set; }
        public long HolderDocumentId1 { get; set; }
        public long HolderDocumentId2 { get; set; }
        public string HolderName1 { get; set; }
        public string HolderName2 { get; set; }
        public string HolderName3 { get; set; }
        public string HolderName4 { get; set; }
        public AccountHolderIdType HolderIdType { get; set; }
        public DateTime HolderWeddingDate { get; set; }
        public string HolderWeddingDateText { get; set; }
        public string HolderOccupation { get; set; }
        public int HolderOccupationId { get; set; }
        public string HolderExtNumber { get; set; }
        public long HolderNationality { get; set; }
        public long HolderBirthCountry { get; set; }
        public int HolderFedEntity { get; set; }
        public int HolderAddressCountry { get; set; }
        public AddressValidation HolderAddressValidation { get; set; }
        public AccountHolderIdType HolderId1Type { get; set; }
        public AccountHolderIdType HolderId2Type { get; set; }
        /// <summary>
        /// HolderId3Type is a string, unlike the enum-typed HolderId1Type and HolderId2Type, and
        /// HolderId3 is not considered by the preferred-id properties.
        /// </summary>
        public string HolderId3Type { get; set; }
        /// <summary>
        /// Both scanned-document collections are null until assigned.
        /// </summary>
        public ICollection<Document> HolderScannedDocs { get; set; }
        public string HolderId3 { get; set; }
        public bool HolderHasBeneficiary { get; set; }
        public string BeneficiaryName { get; set; }
        public string BeneficiaryName1 { get; set; }
        public string BeneficiaryName2 { get; set; }
        public string BeneficiaryName3 { get; set; }
        public DateTime BeneficiaryBirthDate { get; set; }
        public string BeneficiaryBirthDateText { get; set; }
        public int BeneficiaryGender { get; set; }
        public string BeneficiaryOccupation { get; set; }
        public int BeneficiaryOccupationId { get; set; }
        public AccountHolderIdType BeneficiaryId1Type { get; set; }
        public string BeneficiaryId1 { get; set; }
        public AccountHolderIdType BeneficiaryId2Type { get; set; }
        public string BeneficiaryId2 { get; set; }
        public string BeneficiaryId3Type { get; set; }
        public string BeneficiaryId3 { get; set; }
        public ICollection<Document> BeneficiaryScannedDocs { get; set; }
        public bool HolderIsVip { get; set; }
        public bool ShowCommentsOnCashier { get; set; }
        public DateTime ConstancyPrinted { get; set; }
        public DateTime ConstancySigned { get; set; }

        /// <summary>
        /// Returns the first id that is not empty among HolderId, HolderId1 and HolderId2, or an
        /// empty string if all three are null or empty. For example, with HolderId empty, HolderId1
        /// "A1" and HolderId2 "B2", the first check fails, the second succeeds and "A1" is
        /// returned. A whitespace-only id counts as present, because IsNullOrEmpty does not trim.
        /// </summary>
        public string PreferredHolderId
        {
            get {
                if (!string.IsNullOrEmpty(HolderId))
                {
                    return HolderId;
                }
                if (!string.IsNullOrEmpty(HolderId1))
                {
                    return HolderId1;
                }
                if (!string.IsNullOrEmpty(HolderId2))
                {
                    return HolderId2;
                }
                return string.Empty;
            } 
        }

        /// <summary>
        /// Returns the type paired with the id that PreferredHolderId picks: HolderIdType for
        /// HolderId, HolderId1Type for HolderId1, HolderId2Type for HolderId2, or Unknown when all
        /// three ids are null or empty. It tests the id strings, not the types, so a type set
        /// beside an empty id is ignored. With only HolderId2 set, it returns HolderId2Type.
        /// </summary>
        public AccountHolderIdType PreferredHolderIdType
        {
            get
            {
                if (!string.IsNullOrEmpty(HolderId))
                {
                    return HolderIdType;
                }
                if (!string.IsNullOrEmpty(HolderId1))
                {
                    return HolderId1Type;
                }
                if (!string.IsNullOrEmpty(HolderId2))
                {
                    return HolderId2Type;
                }
                return AccountHolderIdType.Unknown;
            }
        }
    }
}
