using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Holder identity used for withholding; names and documents come in numbered parts.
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
        /// <summary>
        /// An Int32 here, whereas TypeAccountData uses AccountHolderGender.
        /// </summary>
        public Int32 HolderGender { get; set; }
        public String WithholdingHolderName { get; set; }
        public String AccountHolderName { get; set; }
    }
}
