/*
 * Copies an account's holder data field for field: id, id type, document ids, names one to four,
 * full name, level, birth date and gender.
 */
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    /// <summary>
    /// Maps the domain WithholdData to the WELVOLIA.Common WithholdData. Unlike most mappers here,
    /// it goes from the domain entity to the legacy model.
    /// </summary>
    public class WithholdDataMapper
    {
        /// <summary>
        /// The parameter is written as Domain.Entities.WithholdData because the plain name resolves
        /// to the WELVOLIA.Common type through the using directive. The partial name Domain is
        /// found by looking outward from this namespace, reaching Bralavia.Business.Account.Domain.
        /// </summary>
        public WithholdData MapWithholdData(
            Domain.Entities.WithholdData inputWithholdData)
        {
            // A null input gives a new WithholdData with no fields set here, not null.
            if (inputWithholdData == null)
            {
                return new WithholdData();
            }
            return new WithholdData()
            {
                AccountId = inputWithholdData.AccountId,
                HolderId = inputWithholdData.HolderId,
                HolderId1 = inputWithholdData.HolderId1,
                HolderId2 = inputWithholdData.HolderId2,
                HolderIdType = inputWithholdData.HolderIdType,
                HolderDocumentId1 = inputWithholdData.HolderDocumentId1,
                HolderDocumentId2 = inputWithholdData.HolderDocumentId2,
                HolderName1 = inputWithholdData.HolderName1,
                HolderName2 = inputWithholdData.HolderName2,
                HolderName3 = inputWithholdData.HolderName3,
                HolderName4 = inputWithholdData.HolderName4,
                HolderFullName = inputWithholdData.HolderFullName,
                HolderLevel = inputWithholdData.HolderLevel,
                HolderBirthDate = inputWithholdData.HolderBirthDate,
                HolderGender = inputWithholdData.HolderGender,
            };
        }
    }
}
