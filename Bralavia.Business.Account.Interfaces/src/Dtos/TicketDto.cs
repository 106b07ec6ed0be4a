/*
 * Describes a TITO ticket an operation created, as RechargeOutDto.TicketCreated returns it:
 * identifiers, status, the creating and last-acting terminal and account, amounts in two
 * currencies, two address lines and taxes.
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A TITO ticket created by an operation.
    /// </summary>
    public class TicketDto
    {
        public long TicketId { get; set; }
        public long ValidationNumber { get; set; }
        public long TransactionId { get; set; }
        /// <summary>
        /// An unset Status reads 0, which is TitoTicketStatusDto.Valid.
        /// </summary>
        public TitoTicketStatusDto Status { get; set; }
        public TitoTerminalTypeDto TicketType { get; set; }
        public long CreatedPlaySessionId { get; set; }
        public long PoolId { get; set; }
        /// <summary>
        /// ValidationType uses a domain enum, not a Dto enum like Status and TicketType.
        /// </summary>
        public TitoValidationType ValidationType { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int CreatedTerminalId { get; set; }
        /// <summary>
        /// Terminal types here are plain ints, while TicketType is the TitoTerminalTypeDto enum.
        /// </summary>
        public int CreatedTerminalType { get; set; }
        public DateTime ExpirationDateTime { get; set; }
        public long MoneyCollectionId { get; set; }
        public long CreatedAccountId { get; set; }
        /// <summary>
        /// The LastAction fields mirror the Created ones and are set independently of them.
        /// </summary>
        public int LastActionTerminalId { get; set; }
        public DateTime LastActionDateTime { get; set; }
        public long LastActionAccountId { get; set; }
        public int LastActionTerminalType { get; set; }
        public string CreatedTerminalName { get; set; }
        public string LastActionTerminalName { get; set; }
        public int MachineTicketNumber { get; set; }
        public long PromotionId { get; set; }
        public long AccountPromoId { get; set; }
        public long CollectedMoneyCollection { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// These flags are stored, not derived from Status, so each is set on its own.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsPendingCancel { get; set; }
        public bool IsRedeemable { get; set; }
        public bool AllowedRedemption { get; set; }
        /// <summary>
        /// Each amount pairs with the currency string after it: Amt0 with Cur0, Amt1 with Cur1.
        /// </summary>
        public decimal Amt0 { get; set; }
        public string Cur0 { get; set; }
        public decimal Amt1 { get; set; }
        public string Cur1 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public ICollection<CountRTaxesDto> Taxes { get; set; }
    }
}
