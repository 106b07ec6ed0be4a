using System;
using System.Collections.Generic;

namespace Bralavia.Vouchers.Application.Common.VoucherBusinessLogic
{
  /// <summary>
  /// A voucher before it is printed: its fields by name.
  /// </summary>
  public class VoucherPrintPreview
  {
    public Dictionary<String, Decimal> Fields { get; set; }
  }
}
