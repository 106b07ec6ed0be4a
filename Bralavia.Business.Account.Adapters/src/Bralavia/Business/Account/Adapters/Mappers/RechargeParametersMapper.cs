/*
 * Converts recharge parameters in both directions. Domain input parameters become the
 * WELVOLIA.Common RechargeInputParameters, and model output parameters come back as the domain
 * RechargeOutputParameters. Each nested value with its own shape goes to a dedicated mapper held
 * in a field, while scalars and flags are copied directly. Both methods return an empty object,
 * not null, for a null argument.
 */
using System.Linq;
using WELVOLIA.Common;
using CreditLineMapper = Bralavia.Business.Account.Adapters.Mappers.CreditLineMapper;
using CurrencyMapper = Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class RechargeParametersMapper
    {
        /// <summary>
        /// Converts TicketCreated on the output side.
        /// </summary>
        private readonly TicketMapper _ticketMapper;
        /// <summary>
        /// Maps each entry of the output VoucherList after that entry has been cast to the Vouchers
        /// application Voucher type.
        /// </summary>
        private readonly VoucherMapper _voucherMapper;
        /// <summary>
        /// Shared by both directions for CardPrice, CoverCouponAmount and RemainingSalesLimit.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;
        /// <summary>
        /// The alias above resolves this to the CreditLineMapper in this namespace, which converts
        /// CreditLineData on input.
        /// </summary>
        private readonly CreditLineMapper _creditLineMapper;
        /// <summary>
        /// Converts WithholdData on input.
        /// </summary>
        private readonly WithholdDataMapper _withholdDataMapper;
        /// <summary>
        /// Converts both InitialBalance and FinalBalance of the output.
        /// </summary>
        private readonly AccountBalanceMapper _accountBalanceMapper;
        /// <summary>
        /// Turns the model CashDeskDrawResult into the domain RechargeResult.
        /// </summary>
        private readonly RechargeParamsResultMapper _rechargeParamsResultMapper;

        /// <summary>
        /// All seven helpers are created once here and reused by every call on this instance.
        /// </summary>
        public RechargeParametersMapper()
        {
            _ticketMapper = new TicketMapper();
            _voucherMapper = new VoucherMapper();
            _currencyMapper = new CurrencyMapper();
            _creditLineMapper = new CreditLineMapper();
            _withholdDataMapper = new WithholdDataMapper();
            _accountBalanceMapper = new AccountBalanceMapper();
            _rechargeParamsResultMapper = new RechargeParamsResultMapper();
        }

        /// <summary>
        /// Domain-to-model direction. Most fields, including the draw, chip and terminal settings,
        /// are copied as is; only CardPrice, WithholdData and CreditLineData are converted.
        /// </summary>
        public RechargeInputParameters MapRechargeInputParameters(Domain.Entities.RechargeInputParameters inputRechargeInputParameters)
        {
            if (inputRechargeInputParameters == null) { return new RechargeInputParameters(); }

            return new RechargeInputParameters
            {
                AccountId = inputRechargeInputParameters.AccountId,
                AccountLevel = inputRechargeInputParameters.AccountLevel,
                CardPaid = inputRechargeInputParameters.CardPaid,
                CardPrice = _currencyMapper.MapCurrency(inputRechargeInputParameters.CardPrice),
                ExternalTrackData = inputRechargeInputParameters.ExternalTrackData,
                VoucherAccountInfo = inputRechargeInputParameters.VoucherAccountInfo,
                GenerateVouchers = inputRechargeInputParameters.GenerateVouchers,
                NoMoney = inputRechargeInputParameters.NoMoney,
                ParticipateInCashDeskDraw = inputRechargeInputParameters.ParticipateInCashDeskDraw,
                IsChipsOperation = inputRechargeInputParameters.IsChipsOperation,
                ChipSaleRegister = inputRechargeInputParameters.ChipSaleRegister,
                OnlyPromotion = inputRechargeInputParameters.OnlyPromotion,
                TerminalType = inputRechargeInputParameters.TerminalType,
                WithholdData = _withholdDataMapper.MapWithholdData(inputRechargeInputParameters.WithholdData),
                CashDeskDraw = inputRechargeInputParameters.CashDeskDraw,
                TerminalId = inputRechargeInputParameters.TerminalId,
                PlaySessionId = inputRechargeInputParameters.PlaySessionId,
                CreditLineData = _creditLineMapper.MapCreditLine(inputRechargeInputParameters.CreditLineData),
                RelatedDeviceDraw = inputRechargeInputParameters.RelatedDeviceDraw
            };
        }

        /// <summary>
        /// Model-to-domain direction. Balances, amounts, the ticket, the draw result and the
        /// voucher list are converted, while the ids, the error code and message, and the
        /// sales-limit flag are copied.
        /// </summary>
        public Domain.Entities.RechargeOutputParameters MapRechargeOutputParameters(WELVOLIA.Common.RechargeOutputParameters modelRechargeOutputParameters)
        {
            if (modelRechargeOutputParameters == null)
            {
                return new Domain.Entities.RechargeOutputParameters();
            }

            // VoucherList must be non-null. Enumerable.Cast throws ArgumentNullException on a null
            // list, and ToList surfaces an InvalidCastException for any element that is not a
            // Vouchers.Application.VoucherBusinessLogics.Voucher, so the model must supply a list
            // of that type, which may be empty.
            return new Domain.Entities.RechargeOutputParameters
            {
                AccountPromotionId = modelRechargeOutputParameters.AccountPromotionId,
                CashDeskDraw = modelRechargeOutputParameters.CashDeskDraw,
                CashDeskDrawResult = _rechargeParamsResultMapper.MapRechargeOutputParametersResult(modelRechargeOutputParameters.CashDeskDrawResult),
                CoverCouponAccountPromotionId = modelRechargeOutputParameters.CoverCouponAccountPromotionId,
                CoverCouponAmount = _currencyMapper.MapCurrency(modelRechargeOutputParameters.CoverCouponAmount),
                ErrorCode = modelRechargeOutputParameters.ErrorCode,
                ErrorMessage = modelRechargeOutputParameters.ErrorMessage,
                FinalBalance = _accountBalanceMapper.MapAccountBalance(modelRechargeOutputParameters.FinalBalance),
                InitialBalance = _accountBalanceMapper.MapAccountBalance(modelRechargeOutputParameters.InitialBalance),
                OperationId = modelRechargeOutputParameters.OperationId,
                RemainingSalesLimit = _currencyMapper.MapCurrency(modelRechargeOutputParameters.RemainingSalesLimit),
                SalesLimitReached = modelRechargeOutputParameters.SalesLimitReached,
                TicketCreated = _ticketMapper.MapTicket(modelRechargeOutputParameters.TicketCreated),
                VoucherList = modelRechargeOutputParameters.VoucherList.Cast<Vouchers.Application.VoucherBusinessLogics.Voucher>().Select(v => _voucherMapper.MapVoucher(v)).ToList()
            };
        }
    }
}
