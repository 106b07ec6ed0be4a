using System;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using WELVOLIA.Common;

namespace Bralavia.Vouchers.Application.VoucherBusinessLogics
{
  public partial class Voucher
  {
    public String VoucherFileName { get; set; }
    public Boolean PrintVoucher { get; set; }
    public Int32 VoucherMode { get; set; }
    public DateTime VoucherDateTime { get; set; }
    public SequenceId VoucherSequenceId { get; set; }
    public Int64 VoucherSeqNumber { get; set; }
    public PrintMode PrintMode { get; set; }
    public Int64 CancelledSequenceId { get; set; }
    public CashierVoucherType VoucherType { get; set; }
    public OperationCode OperationCode { get; set; }
    public OperationVoucherParams.VoucherParameters VoucherParams { get; set; }
    public Int32 NumPendingCopies { get; set; }
  }
}
