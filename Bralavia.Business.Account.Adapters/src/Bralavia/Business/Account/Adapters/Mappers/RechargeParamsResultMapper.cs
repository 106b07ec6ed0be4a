/*
 * Builds the domain RechargeResult from the model Result, carrying over only CashPrizeMode as
 * converted by CashPrizeModeMapper.MapOutCashPrizeMode; a null result gives an empty
 * RechargeResult.
 */
using WELVOLIA.Common;
using WELVOLIA.Common.Common;
using RechargeResult = Bralavia.Business.Account.Domain.Entities.RechargeResult;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class RechargeParamsResultMapper
    {
        private readonly CashPrizeModeMapper _cashPrizeModeMapper;
        public RechargeParamsResultMapper()
        {
            _cashPrizeModeMapper = new CashPrizeModeMapper();
        }

        public RechargeResult MapRechargeOutputParametersResult(Result modelResult)
        {
            if (modelResult == null)
            {
                return new RechargeResult();
            }

            // CashPrizeMode is the only property set here, so every other property of
            // RechargeResult keeps its default.
            return new RechargeResult
            {
                CashPrizeMode = _cashPrizeModeMapper.MapOutCashPrizeMode(modelResult.CashPrizeMode),
            };
        }
    }
}
