namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// How a voucher is generated and printed.
    /// </summary>
    public class VoucherParametersDto
    {
        public bool Generate { get; set; }
        public bool Print { get; set; }
        public bool Reprint { get; set; }
        public int PrintCopy { get; set; }
    }
}
