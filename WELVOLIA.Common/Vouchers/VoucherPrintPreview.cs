using System;
using System.Collections.Generic;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;

namespace Bralavia.Vouchers.Application.Common.VoucherBusinessLogic
{
  /// <summary>
  /// A voucher before it is printed: its type and its fields by name.
  /// </summary>
  public class VoucherPrintPreview
  {
    public Voucher.VoucherTypes VoucherType { get; set; }
    public Dictionary<String, Decimal> Fields { get; set; }

    public VoucherPrintPreview()
    {
      Fields = new Dictionary<String, Decimal>();
    }
  }
}
