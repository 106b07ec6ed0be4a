/*
 * Returns the deposit voucher rendered as an HTML string.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class DepositByKioskResponse
    {
        public string HtmlVoucher { get; set; }
    }
}
