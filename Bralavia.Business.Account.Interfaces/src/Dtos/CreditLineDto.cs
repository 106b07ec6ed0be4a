/*
 * Holds an account's credit line: a status plus limit, extension, spent and available amounts. The
 * amounts are Currency objects, and each may be null.
 */
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The credit line of an account.
    /// </summary>
    public class CreditLineDto
    {
        public long Id { get; set; }
        public long AccountId { get; set; }
        public StatusDefinitionDto Status { get; set; }
        public Currency ExtensionAmount { get; set; }
        public Currency LimitAmount { get; set; }
        public Currency SpentAmount { get; set; }
        /// <summary>
        /// Exists is a stored flag; nothing here ties it to Id or to the amounts.
        /// </summary>
        public bool Exists { get; set; }
        public Currency AvailableTtoAmount { get; set; }
        public Currency AvailableAmountNoTto { get; set; }
        public Currency TotalAmount { get; set; }
        public Currency AvailableAmount { get; set; }
    }
}
