using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Cash-out ticket record with created and last-action audit fields and its amount in up to two
    /// currencies.
    /// </summary>
    public class Ticket
    {
        public Int64 TicketId { get; set; }
        public Int64 ValidationNumber { get; set; }
        public Int64 TransactionId { get; set; }
        public TitoTicketStatus Status { get; set; }
        public TitoTerminalType TicketType { get; set; }
        public Int64 CreatedPlaySessionId { get; set; }
        public Int64 PoolId { get; set; }
        public TitoValidationType ValidationType { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public Int32 CreatedTerminalId { get; set; }
        public Int32 CreatedTerminalType { get; set; }
        public DateTime ExpirationDateTime { get; set; }
        public Int64 MoneyCollectionId { get; set; }
        public Int64 CreatedAccountId { get; set; }
        public Int32 LastActionTerminalId { get; set; }
        public DateTime LastActionDateTime { get; set; }
        public Int64 LastActionAccountId { get; set; }
        public Int32 LastActionTerminalType { get; set; }

        public String CreatedTerminalName { get; set; }
        public String LastActionTerminalName { get; set; }

        public Int32 MachineTicketNumber { get; set; }

        public Int64 PromotionId { get; set; }
        public Int64 AccountPromoId { get; set; }
        public Int64 CollectedMoneyCollection { get; set; }
        public Decimal Amount { get; set; }

        public Boolean IsActive { get; set; }
        public Boolean IsPendingCancel { get; set; }
        public Boolean IsRedeemable { get; set; }
        /// <summary>
        /// Static, so it is shared by every Ticket instance and is not per-ticket state.
        /// </summary>
        public static Boolean IsAllowToAvoid { get; set; }
        public Boolean AllowedRedemption { get; set; }

        /// <summary>
        /// Amt0 pairs with Cur0 and Amt1 pairs with Cur1.
        /// </summary>
        public Decimal Amt0 { get; set; }
        public String Cur0 { get; set; }
        public Decimal Amt1 { get; set; }
        public String Cur1 { get; set; }
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        public ICollection<CountRTaxes> Taxes { get; set; }

    }
}
