/*
 * Copies a domain junkets entity, field by field, into the WELVOLIA.Common.Junkets
 * JunketsBusinessLogic model without converting any value.
 */
using WELVOLIA.Common.Junkets;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class JunketsBusinessLogicMapper
    {
        public JunketsBusinessLogic MapJunketsBusinessLogic(Business.Account.Domain.Entities.JunketsBusinessLogic inputJunketsBusinessLogic)
        {
            // A null input yields a default-constructed model rather than null, so callers can
            // read properties from the result without a null check.
            if (inputJunketsBusinessLogic == null)
                return new JunketsBusinessLogic();

            // Every field is assigned directly, so a property added to either type stays at its
            // default until it is listed here too.
            return new JunketsBusinessLogic() {
            FlyerCode = inputJunketsBusinessLogic.FlyerCode,
            AccountId = inputJunketsBusinessLogic.AccountId,
            OperationId =inputJunketsBusinessLogic.OperationId,
            FlyerId = inputJunketsBusinessLogic.FlyerId,
            JunketID = inputJunketsBusinessLogic.JunketID,
            PromotionID = inputJunketsBusinessLogic.PromotionID,
            FlagId = inputJunketsBusinessLogic.FlagId,
            Reusable = inputJunketsBusinessLogic.Reusable,
            Amount = inputJunketsBusinessLogic.Amount,
            FirstFlyer = inputJunketsBusinessLogic.FirstFlyer,
            ShowPopUp = inputJunketsBusinessLogic.ShowPopUp,
            PrintVoucher = inputJunketsBusinessLogic.PrintVoucher,
            PrintTextPromotion = inputJunketsBusinessLogic.PrintTextPromotion,
            ErrorFlyer = inputJunketsBusinessLogic.ErrorFlyer
            };
        }
    }
}
