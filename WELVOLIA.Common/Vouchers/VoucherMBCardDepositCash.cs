using System;
using System.Collections.Generic;
using WELVOLIA.Common;

namespace Bralavia.Vouchers.Application.VoucherBusinessLogics
{
  /// <summary>
  /// The voucher of a mobile bank's cash: a deposit, or the close of its session.
  /// </summary>
  public class VoucherMBCardDepositCash : Voucher
  {
    public VoucherMBCardDepositCash(MBCardData Card, String Title, IEnumerable<KeyValuePair<String, Decimal>> Concepts)
    {
      VoucherHTML = BuildHtml(Title + " - " + Card.HolderName, Concepts);
    }
  }
}
