/*
 * Converts player tracking data in both directions between the model type nested in
 * WELVOLIA.Common.CardData and the domain PlayerTrackingData. Two overloads of
 * MapPlayerTrackingData do this, and the argument type chooses between them. Points go through the
 * matching PointsMapper overload in each direction, and scanned document lists pass through
 * DocumentListMapper only on the way into the domain. The using directive inside the namespace is
 * searched before the outer using static, so a bare PlayerTrackingData names the domain entity and
 * the model type is written with global::.
 */
using static WELVOLIA.Common.CardData;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    using Domain.Entities;

    /// <summary>
    /// Holds no state besides its two helper mappers, so one instance can serve repeated calls in
    /// either direction.
    /// </summary>
    public class PlayerTrackingDataMapper
    {
        /// <summary>
        /// Both overloads use this for CurrentPoints, CurrentPointsBar, CurrentPointsCreditNR and
        /// TruncatedPoints. The argument type picks MapPoints(Points) toward the model or
        /// MapPoints(WELVOLIA.Common.Points) toward the domain. On the way to the model a null
        /// domain Points reaches that cast as a null Value.
        /// </summary>
        private readonly PointsMapper _pointsMapper;
        /// <summary>
        /// Only the model-to-domain overload uses this, to fill BeneficiaryScannedDocs and
        /// HolderScannedDocs; the domain-to-model overload sets neither document list on the model.
        /// </summary>
        private readonly DocumentListMapper _documentListMapper;
        /// <summary>
        /// Both helpers are created once here and reused by every call on this instance.
        /// </summary>
        public PlayerTrackingDataMapper()
        {
            _pointsMapper = new PointsMapper();
            _documentListMapper = new DocumentListMapper();
        }

        /// <summary>
        /// Builds the model record from a domain entity. Apart from skipping the document lists,
        /// this direction differs from the reverse one in copying HolderCountryPhoneCode, which the
        /// model-to-domain overload does not read. It also takes points through the PointsMapper
        /// overload that casts the domain Value. For example, an entity with HolderCountryPhoneCode
        /// set and a non-empty HolderScannedDocs becomes a model with the phone code copied and no
        /// scanned documents.
        /// </summary>
        public global::WELVOLIA.Common.CardData.PlayerTrackingData MapPlayerTrackingData(PlayerTrackingData playerTracking)
        {
            // A null entity gives a default-constructed model rather than null, so the caller
            // always receives an object.
            if (playerTracking == null) return new global::WELVOLIA.Common.CardData.PlayerTrackingData();

            // HolderIsVip on the entity feeds HolderIsVIP on the model. The names differ only in
            // letter case, so a search for one spelling can miss the other.
            return new global::WELVOLIA.Common.CardData.PlayerTrackingData
            {
                // Assignments run in alphabetical order of property name. Apart from the four
                // points fields, every value is assigned without conversion, so each property type
                // must match between entity and model.
                BeneficiaryBirthDate = playerTracking.BeneficiaryBirthDate,
                BeneficiaryBirthDateText = playerTracking.BeneficiaryBirthDateText,
                BeneficiaryGender = playerTracking.BeneficiaryGender,
                BeneficiaryId1 = playerTracking.BeneficiaryId1,
                BeneficiaryId1Type = playerTracking.BeneficiaryId1Type,
                BeneficiaryId2 = playerTracking.BeneficiaryId2,
                BeneficiaryId2Type = playerTracking.BeneficiaryId2Type,
                BeneficiaryId3 = playerTracking.BeneficiaryId3,
                BeneficiaryId3Type = playerTracking.BeneficiaryId3Type,
                BeneficiaryName = playerTracking.BeneficiaryName,
                BeneficiaryName1 = playerTracking.BeneficiaryName1,
                BeneficiaryName2 = playerTracking.BeneficiaryName2,
                BeneficiaryName3 = playerTracking.BeneficiaryName3,
                BeneficiaryOccupation = playerTracking.BeneficiaryOccupation,
                BeneficiaryOccupationId = playerTracking.BeneficiaryOccupationId,
                CardCreationDate = playerTracking.CardCreationDate,
                CardLevel = playerTracking.CardLevel,
                ConstancyPrinted = playerTracking.ConstancyPrinted,
                ConstancySigned = playerTracking.ConstancySigned,
                CurrentPoints = _pointsMapper.MapPoints(playerTracking.CurrentPoints),
                CurrentPointsBar = _pointsMapper.MapPoints(playerTracking.CurrentPointsBar),
                CurrentPointsCreditNR = _pointsMapper.MapPoints(playerTracking.CurrentPointsCreditNR),
                HolderAddress01 = playerTracking.HolderAddress01,
                HolderAddress02 = playerTracking.HolderAddress02,
                HolderAddress03 = playerTracking.HolderAddress03,
                HolderAddressCountry = playerTracking.HolderAddressCountry,
                HolderAddressValidation = playerTracking.HolderAddressValidation,
                HolderBirthCountry = playerTracking.HolderBirthCountry,
                HolderBirthDate = playerTracking.HolderBirthDate,
                HolderBirthDateText = playerTracking.HolderBirthDateText,
                HolderCity = playerTracking.HolderCity,
                HolderComments = playerTracking.HolderComments,
                HolderCountryPhoneCode = playerTracking.HolderCountryPhoneCode,
                HolderDocumentId1 = playerTracking.HolderDocumentId1,
                HolderDocumentId2 = playerTracking.HolderDocumentId2,
                HolderEmail01 = playerTracking.HolderEmail01,
                HolderEmail02 = playerTracking.HolderEmail02,
                HolderExtNumber = playerTracking.HolderExtNumber,
                HolderFedEntity = playerTracking.HolderFedEntity,
                HolderGender = playerTracking.HolderGender,
                HolderHasBeneficiary = playerTracking.HolderHasBeneficiary,
                HolderId = playerTracking.HolderId,
                HolderId1 = playerTracking.HolderId1,
                HolderId1Type = playerTracking.HolderId1Type,
                HolderId2 = playerTracking.HolderId2,
                HolderId2Type = playerTracking.HolderId2Type,
                HolderId3 = playerTracking.HolderId3,
                HolderId3Type = playerTracking.HolderId3Type,
                HolderIdType = playerTracking.HolderIdType,
                HolderIsVIP = playerTracking.HolderIsVip,
                HolderLevelEntered = playerTracking.HolderLevelEntered,
                HolderLevelExpiration = playerTracking.HolderLevelExpiration,
                HolderLevelNotify = playerTracking.HolderLevelNotify,
                HolderMaritalStatus = playerTracking.HolderMaritalStatus,
                HolderName = playerTracking.HolderName,
                HolderName1 = playerTracking.HolderName1,
                HolderName2 = playerTracking.HolderName2,
                HolderName3 = playerTracking.HolderName3,
                HolderName4 = playerTracking.HolderName4,
                HolderNationality = playerTracking.HolderNationality,
                HolderOccupation = playerTracking.HolderOccupation,
                HolderOccupationId = playerTracking.HolderOccupationId,
                HolderPhone01 = playerTracking.HolderPhone01,
                HolderPhone02 = playerTracking.HolderPhone02,
                HolderTwitter = playerTracking.HolderTwitter,
                HolderWeddingDate = playerTracking.HolderWeddingDate,
                HolderWeddingDateText = playerTracking.HolderWeddingDateText,
                HolderZip = playerTracking.HolderZip,
                LastAddedPoints = playerTracking.LastAddedPoints,
                LevelUpgradeDate = playerTracking.LevelUpgradeDate,
                Pin = playerTracking.Pin,
                PinFailures = playerTracking.PinFailures,
                ShowCommentsOnCashier = playerTracking.ShowCommentsOnCashier,
                SubType = playerTracking.SubType,
                TruncatedPoints = _pointsMapper.MapPoints(playerTracking.TruncatedPoints)
            };
        }

        /// <summary>
        /// Builds the domain entity from the model record, the inverse of the overload above. It
        /// also converts BeneficiaryScannedDocs and HolderScannedDocs through DocumentListMapper,
        /// leaves out HolderCountryPhoneCode, and reads HolderIsVIP from the model into HolderIsVip
        /// on the entity. Points come through the PointsMapper overload that returns an empty
        /// domain Points when the model value equals its default, so an unset model value becomes
        /// an empty Points rather than one carrying SqlMoney.
        /// </summary>
        public PlayerTrackingData MapPlayerTrackingData(global::WELVOLIA.Common.CardData.PlayerTrackingData playerTrackingData)
        {
            // Mirrors the null rule of the other overload: a null model record yields an empty
            // domain entity, never null.
            if (playerTrackingData == null) return new PlayerTrackingData();

            // Keeps the same alphabetical field order as the other overload, with the two scanned
            // document lists in their alphabetical places. These lists and the points fields are
            // the only values converted on this path.
            return new PlayerTrackingData
            {
                BeneficiaryBirthDate = playerTrackingData.BeneficiaryBirthDate,
                BeneficiaryBirthDateText = playerTrackingData.BeneficiaryBirthDateText,
                BeneficiaryGender = playerTrackingData.BeneficiaryGender,
                BeneficiaryId1 = playerTrackingData.BeneficiaryId1,
                BeneficiaryId1Type = playerTrackingData.BeneficiaryId1Type,
                BeneficiaryId2 = playerTrackingData.BeneficiaryId2,
                BeneficiaryId2Type = playerTrackingData.BeneficiaryId2Type,
                BeneficiaryId3 = playerTrackingData.BeneficiaryId3,
                BeneficiaryId3Type = playerTrackingData.BeneficiaryId3Type,
                BeneficiaryName = playerTrackingData.BeneficiaryName,
                BeneficiaryName1 = playerTrackingData.BeneficiaryName1,
                BeneficiaryName2 = playerTrackingData.BeneficiaryName2,
                BeneficiaryName3 = playerTrackingData.BeneficiaryName3,
                BeneficiaryOccupation = playerTrackingData.BeneficiaryOccupation,
                BeneficiaryOccupationId = playerTrackingData.BeneficiaryOccupationId,
                BeneficiaryScannedDocs = _documentListMapper.MapDocumentList(playerTrackingData.BeneficiaryScannedDocs),
                CardCreationDate = playerTrackingData.CardCreationDate,
                CardLevel = playerTrackingData.CardLevel,
                ConstancyPrinted = playerTrackingData.ConstancyPrinted,
                ConstancySigned = playerTrackingData.ConstancySigned,
                CurrentPoints = _pointsMapper.MapPoints(playerTrackingData.CurrentPoints),
                CurrentPointsBar = _pointsMapper.MapPoints(playerTrackingData.CurrentPointsBar),
                CurrentPointsCreditNR = _pointsMapper.MapPoints(playerTrackingData.CurrentPointsCreditNR),
                HolderAddress01 = playerTrackingData.HolderAddress01,
                HolderAddress02 = playerTrackingData.HolderAddress02,
                HolderAddress03 = playerTrackingData.HolderAddress03,
                HolderAddressCountry = playerTrackingData.HolderAddressCountry,
                HolderAddressValidation = playerTrackingData.HolderAddressValidation,
                HolderBirthCountry = playerTrackingData.HolderBirthCountry,
                HolderBirthDate = playerTrackingData.HolderBirthDate,
                HolderBirthDateText = playerTrackingData.HolderBirthDateText,
                HolderCity = playerTrackingData.HolderCity,
                HolderComments = playerTrackingData.HolderComments,
                HolderDocumentId1 = playerTrackingData.HolderDocumentId1,
                HolderDocumentId2 = playerTrackingData.HolderDocumentId2,
                HolderEmail01 = playerTrackingData.HolderEmail01,
                HolderEmail02 = playerTrackingData.HolderEmail02,
                HolderExtNumber = playerTrackingData.HolderExtNumber,
                HolderFedEntity = playerTrackingData.HolderFedEntity,
                HolderGender = playerTrackingData.HolderGender,
                HolderHasBeneficiary = playerTrackingData.HolderHasBeneficiary,
                HolderId = playerTrackingData.HolderId,
                HolderId1 = playerTrackingData.HolderId1,
                HolderId1Type = playerTrackingData.HolderId1Type,
                HolderId2 = playerTrackingData.HolderId2,
                HolderId2Type = playerTrackingData.HolderId2Type,
                HolderId3 = playerTrackingData.HolderId3,
                HolderId3Type = playerTrackingData.HolderId3Type,
                HolderIdType = playerTrackingData.HolderIdType,
                HolderIsVip = playerTrackingData.HolderIsVIP,
                HolderLevelEntered = playerTrackingData.HolderLevelEntered,
                HolderLevelExpiration = playerTrackingData.HolderLevelExpiration,
                HolderLevelNotify = playerTrackingData.HolderLevelNotify,
                HolderMaritalStatus = playerTrackingData.HolderMaritalStatus,
                HolderName = playerTrackingData.HolderName,
                HolderName1 = playerTrackingData.HolderName1,
                HolderName2 = playerTrackingData.HolderName2,
                HolderName3 = playerTrackingData.HolderName3,
                HolderName4 = playerTrackingData.HolderName4,
                HolderNationality = playerTrackingData.HolderNationality,
                HolderOccupation = playerTrackingData.HolderOccupation,
                HolderOccupationId = playerTrackingData.HolderOccupationId,
                HolderPhone01 = playerTrackingData.HolderPhone01,
                HolderPhone02 = playerTrackingData.HolderPhone02,
                HolderScannedDocs = _documentListMapper.MapDocumentList(playerTrackingData.HolderScannedDocs),
                HolderTwitter = playerTrackingData.HolderTwitter,
                HolderWeddingDate = playerTrackingData.HolderWeddingDate,
                HolderWeddingDateText = playerTrackingData.HolderWeddingDateText,
                HolderZip = playerTrackingData.HolderZip,
                LastAddedPoints = playerTrackingData.LastAddedPoints,
                LevelUpgradeDate = playerTrackingData.LevelUpgradeDate,
                Pin = playerTrackingData.Pin,
                PinFailures = playerTrackingData.PinFailures,
                ShowCommentsOnCashier = playerTrackingData.ShowCommentsOnCashier,
                SubType = playerTrackingData.SubType,
                TruncatedPoints = _pointsMapper.MapPoints(playerTrackingData.TruncatedPoints)
            };
        }
    }
}
