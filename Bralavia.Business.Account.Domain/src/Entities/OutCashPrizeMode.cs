/*
 * Breaks a cash prize into gross and net amounts, three tax parameters, a service charge, the
 * awarded amount and a winner flag.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class OutCashPrizeMode
    {
        public decimal GrossPrize { get; set; }
        public decimal NetPrize { get; set; }
        public TaxParameter Tax1 { get; set; }
        public TaxParameter Tax2 { get; set; }
        public TaxParameter Tax3 { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal Awarded { get; set; }
        public bool Winner { get; set; }
    }
}
