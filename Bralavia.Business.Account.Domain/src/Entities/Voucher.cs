using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// A cashier voucher: its HTML, its sequence data and its print state.
    /// </summary>
    public class Voucher
    {
        public Int64 VoucherId { get; set; }
        public String VoucherFileName { get; set; }
        public Boolean PrintVoucher { get; set; }
        public String VoucherHtml { get; set; }
        public Int32 VoucherMode { get; set; }
        public DateTime VoucherDateTime { get; set; }
        public SequenceId VoucherSequenceId { get; set; }
        public Int64 VoucherSeqNumber { get; set; }
        public PrintMode PrintMode { get; set; }
        public Int64 CancelledSequenceId { get; set; }
        public CashierVoucherType VoucherType { get; set; }
        public OperationCode OperationCode { get; set; }
        public VoucherParameters VoucherParameters { get; set; }
        /// <summary>
        /// The number of copies still to print.
        /// </summary>
        public Int32 NumPendingCopies { get; set; }
    }
}
