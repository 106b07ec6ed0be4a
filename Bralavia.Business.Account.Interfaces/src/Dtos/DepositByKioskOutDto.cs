namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The voucher of a kiosk deposit.
    /// </summary>
    public class DepositByKioskOutDto
    {
        public string HtmlVoucher { get; set; }
    }
}
