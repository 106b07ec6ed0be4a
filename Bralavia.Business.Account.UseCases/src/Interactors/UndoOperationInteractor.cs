/*
 * Reverses an earlier account operation given the account id. Handle turns away multisite hosts,
 * maps the DTO to an InputUndoOperation and writes the id onto its Account. It then runs
 * UndoOperationValidator with the cashier, general-parameter and account services. On a pass,
 * PerformUndoOperation asks the operation repository to undo the operation and counts it as done
 * only when vouchers come back. Otherwise UndoOperationErrorType picks an error text from the
 * operation code. The builder field collects status, values and messages until Create returns
 * them.
 */
using System;
using System.Linq;
using System.Net;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.Interfaces;
using Bralavia.Business.Account.UseCases.Mappers.Profiles;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class UndoOperationInteractor : IInteractorRequestHandler<long, UndoOperationInDto, UndoOperationOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;
        private readonly IRequestResultBuilder<UndoOperationOutDto> _builder;
        private readonly ICashierServices _cashierServices;
        /// <summary>
        /// Combines the voucher and undo-output profiles to map the repository's
        /// OutputUndoOperation into UndoOperationOutDto.
        /// </summary>
        private readonly Mapper<OutputUndoOperation, UndoOperationOutDto> _domainToOutDtoMapper;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly Mapper<UndoOperationInDto, InputUndoOperation> _inDtoToDomainMapper;
        private readonly IOperationRepository _operationRepository;

        public UndoOperationInteractor(
              IAccountCommonServices accountCommonServices
            , ICashierServices cashierServices
            , IGeneralParamServices generalParamServices
            , IOperationRepository operationRepository
            , IAccountRepository accountRepository
            )
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            _cashierServices = cashierServices ?? throw new ArgumentNullException("cashierServices");
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException("generalParamServices");
            _accountRepository = accountRepository ?? throw new ArgumentNullException("accountRepository");
            _operationRepository = operationRepository ?? throw new ArgumentNullException("operationRepository");
            // One builder per instance; Create starts the next result empty.
            _builder = new RequestResultBuilder<UndoOperationOutDto>();
            _domainToOutDtoMapper = new Mapper<OutputUndoOperation, UndoOperationOutDto>(new VoucherProfile(), new UndoOperationOutDtoProfile());
            _inDtoToDomainMapper = new Mapper<UndoOperationInDto, InputUndoOperation>(new InputUndoOperationProfile());
        }

        public IRequestResult<UndoOperationOutDto> Handle(long data1, UndoOperationInDto data2)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                var inputUndoOperation = _inDtoToDomainMapper.Map(data2);
                // A null mapping result adds nothing to the builder, so Create returns a result
                // with no entries from this call.
                if (inputUndoOperation != null)
                {
                    // The mapper must produce a non-null Account for this assignment. The id from
                    // the first argument overrides whatever the DTO mapped there, and it is set
                    // before validation because the validator is given this same object.
                    inputUndoOperation.Account.Id = data1;
                    var undoOperationValidator = new UndoOperationValidator(_accountCommonServices
                    , _cashierServices
                    , _generalParamServices
                    , _accountRepository
                    , inputUndoOperation
                    );
                    if (undoOperationValidator.Validate())
                    {
                        PerformUndoOperation(inputUndoOperation);
                    }
                    else
                    {
                        // A failed validation yields NoContent plus the validator's message, and
                        // the repository is never asked to undo anything.
                        _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                        _builder.AddMessageError(undoOperationValidator.ErrorMessage);
                    }
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

        /// <summary>
        /// Success needs both a non-null result and a non-empty VoucherList. A result with zero
        /// vouchers counts as a failure and gets error "1", just like a null result.
        /// </summary>
        private void PerformUndoOperation(InputUndoOperation inputUndoOperation)
        {
            OutputUndoOperation resultPerformUndoOperation = _operationRepository.UndoOperation(inputUndoOperation);
            if (resultPerformUndoOperation != null
            && (resultPerformUndoOperation.VoucherList != null
            && resultPerformUndoOperation.VoucherList.Any()))
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(resultPerformUndoOperation));
                _builder.AddMessage("data was retrieved successfully");
            }
            else
            {
                // The error text is chosen from the requested operation code, not from anything
                // the repository returned.
                _builder.AddMessageError("1", UndoOperationErrorType(inputUndoOperation.OperationCode));
            }
        }


        /// <summary>
        /// Groups operation codes into four localized messages fetched by resource key. For
        /// example, ChipsPurchase and ChipsSaleWithRecharge both give the
        /// STR_UNDO_PURCHASE_CHIPS_ERROR text, while CashIn gives the recharge one.
        /// </summary>
        private string UndoOperationErrorType(OperationCode operationCode)
        {
            if (operationCode.Equals(OperationCode.CashIn))
            {
                return _accountCommonServices.GetResourceString("STR_UNDO_RECHARGE_ERROR");
            }
            else if (operationCode.Equals(OperationCode.ChipsPurchase) || operationCode.Equals(OperationCode.ChipsSaleWithRecharge))
            {
                return _accountCommonServices.GetResourceString("STR_UNDO_PURCHASE_CHIPS_ERROR");
            }
            else if (operationCode.Equals(OperationCode.ChipsSale) || operationCode.Equals(OperationCode.ChipsSaleRegisterTotal))
            {
                return _accountCommonServices.GetResourceString("STR_UNDO_SALE_CHIPS_ERROR");
            }
            else if (operationCode.Equals(OperationCode.CashAdvance))
            {
                return _accountCommonServices.GetResourceString("STR_UNDO_CASH_ADVANCE_ERROR");
            }
            else
            {
                // Codes outside the four groups get this fixed English text instead of a resource
                // lookup.
                return "This is a currently non-suported operation to be undone.";
            }
        }
    }
}
