/*
 * Converts a WELVOLIA.Common cash prize result into the account domain's OutCashPrizeMode. The
 * gross and net prize, service charge and the winner and awarded values are copied directly.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CashPrizeModeMapper
    {
        /// <summary>
        /// Reused for all three tax slots, so Tax1, Tax2 and Tax3 are converted the same way.
        /// </summary>
        private readonly TaxMapper _taxMapper;
        public CashPrizeModeMapper()
        {
            _taxMapper = new TaxMapper();
        }

        /// <summary>
        /// A null model gives an empty entity rather than null.
        /// </summary>
        public Domain.Entities.OutCashPrizeMode MapOutCashPrizeMode(WELVOLIA.Common.OutCashPrizeMode modelOutCashPrizeMode)
        {
            return modelOutCashPrizeMode == null
                ? new Domain.Entities.OutCashPrizeMode()
                : new Domain.Entities.OutCashPrizeMode
                  {
                      Awarded = modelOutCashPrizeMode.Awarded,
                      GrossPrize = modelOutCashPrizeMode.GrossPrize,
                      NetPrize = modelOutCashPrizeMode.NetPrize,
                      ServiceCharge = modelOutCashPrizeMode.ServiceCharge,
                      Tax1 = _taxMapper.MapTax(modelOutCashPrizeMode.Tax1),
                      Tax2 = _taxMapper.MapTax(modelOutCashPrizeMode.Tax2),
                      Tax3 = _taxMapper.MapTax(modelOutCashPrizeMode.Tax3),
                      Winner = modelOutCashPrizeMode.Winner
                  };
        }
    }
}
