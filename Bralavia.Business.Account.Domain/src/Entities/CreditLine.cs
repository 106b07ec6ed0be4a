/*
 * Holds the credit line of an account: its status, limit, extension and spent amounts, plus
 * derived availability figures.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;
    using Bralavia.Business.Common.Domain.Entities;

    public class CreditLine
    {
        public long Id { get; set; } // id
        public long AccountId { get; set; } // account_id
        public StatusDefinition Status { get; set; } // status
        public Currency ExtensionAmount { get; set; } // extension_amount
        public Currency LimitAmount { get; set; } // limit_amount
        public Currency SpentAmount { get; set; } // spent_amount
        public bool Exists { get; set; }
        /// <summary>
        /// Calculated business properties
        /// </summary>
        public Currency AvailableTtoAmount { get; internal set; } // extension_amount - spent_amount
        public Currency AvailableAmountNoTto { get; internal set; } // limit_amount - spent_amount
        public Currency TotalAmount { get; internal set; } // extensio_amount - spent_amount + limit_amount
        public Currency AvailableAmount { get; internal set; }
    }
}
