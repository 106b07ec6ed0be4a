namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Whether to generate, print or reprint a voucher, and how many copies to print.
    /// </summary>
    public class VoucherParameters
    {
        public bool Generate { get; set; }
        public bool Print { get; set; }
        public bool Reprint { get; set; }
        public int PrintCopy { get; set; }
    }
}
