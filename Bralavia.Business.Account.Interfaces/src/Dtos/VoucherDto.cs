/*
 * Describes a voucher an operation produced, with its HTML, file name, sequence ids, print mode,
 * type, operation code and print parameters.
 */
using System;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A voucher an operation produced.
    /// </summary>
    public class VoucherDto
    {
        public long VoucherId { get; set; }
        public string VoucherFileName { get; set; }
        public bool PrintVoucher { get; set; }
        public string VoucherHtml { get; set; }
        public int VoucherMode { get; set; }
        public DateTime VoucherDateTime { get; set; }
        /// <summary>
        /// A SequenceIdDto wrapping a long; VoucherSeqNumber below is a separate bare long, not
        /// read from it.
        /// </summary>
        public SequenceIdDto VoucherSequenceId { get; set; }
        public long VoucherSeqNumber { get; set; }
        public PrintModeDto PrintMode { get; set; }
        public long CancelledSequenceId { get; set; }
        public CashierVoucherTypeDto VoucherType { get; set; }
        public OperationCodeDto OperationCode { get; set; }
        /// <summary>
        /// Null until assigned; its Generate, Print, Reprint and PrintCopy sit apart from
        /// PrintVoucher and NumPendingCopies here.
        /// </summary>
        public VoucherParametersDto VoucherParameters { get; set; }
        public int NumPendingCopies { get; set; }
    }
}
