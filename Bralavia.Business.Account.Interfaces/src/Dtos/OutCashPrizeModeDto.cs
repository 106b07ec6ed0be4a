/*
 * Holds a cash desk draw prize as gross and net amounts with up to three taxes, and reaches
 * callers through RechargeResultDto.CashPrizeMode.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A cash desk draw prize and its taxes.
    /// </summary>
    public class OutCashPrizeModeDto
    {
        public decimal GrossPrize { get; set; }
        public decimal NetPrize { get; set; }
        public TaxParameterDto Tax1 { get; set; }
        public TaxParameterDto Tax2 { get; set; }
        public TaxParameterDto Tax3 { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal Awarded { get; set; }
        public bool Winner { get; set; }
    }
}
