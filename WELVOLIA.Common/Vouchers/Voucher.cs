using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Bralavia.Vouchers.Application.VoucherBusinessLogics
{
  /// <summary>
  /// A printable voucher: its HTML lists the operation's concepts and amounts.
  /// </summary>
  public partial class Voucher
  {
    public enum VoucherTypes
    {
      TITO_TICKET_TO_CASHIER = 1
    }

    public Int64 VoucherId { get; set; }
    public String VoucherHTML { get; set; }

    public Voucher()
    {
      VoucherHTML = String.Empty;
    }

    /// <summary>
    /// Builds the HTML: the title, then one row per concept with its amount.
    /// </summary>
    protected static String BuildHtml(String Title, IEnumerable<KeyValuePair<String, Decimal>> Concepts)
    {
      StringBuilder _html;

      _html = new StringBuilder();
      _html.Append("<div class=\"voucher\"><h3>" + WebUtility.HtmlEncode(Title) + "</h3><table>");
      foreach (KeyValuePair<String, Decimal> _concept in Concepts)
      {
        _html.Append("<tr><td>" + WebUtility.HtmlEncode(_concept.Key) + "</td><td>" + _concept.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "</td></tr>");
      }
      _html.Append("</table></div>");

      return _html.ToString();
    }

    /// <summary>
    /// A voucher of the given title and concepts.
    /// </summary>
    public static Voucher Create(String Title, IEnumerable<KeyValuePair<String, Decimal>> Concepts)
    {
      Voucher _voucher;

      _voucher = new Voucher();
      _voucher.VoucherHTML = BuildHtml(Title, Concepts);

      return _voucher;
    }
  }
}
