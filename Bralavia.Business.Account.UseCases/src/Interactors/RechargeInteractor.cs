/*
 * Applies a credit to an account given its id. Handle turns away multisite hosts, maps the input
 * DTO to a Recharge entity, stamps the account id on it and runs RechargeValidator. Only when the
 * validator passes does it call the private Recharge, which hands every entity field to
 * DB_CardCreditAdd and maps the returned output parameters into the result. Everything a call
 * reports goes through the one builder field, which Create reads out at the end of Handle.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Mappers.Profiles;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class RechargeInteractor : IInteractorRequestHandler<long, RechargeInDto, RechargeOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;
        private readonly IRequestResultBuilder<RechargeOutDto> _builder;
        /// <summary>
        /// Combines three profiles to turn the output parameters filled by DB_CardCreditAdd into
        /// RechargeOutDto.
        /// </summary>
        private readonly Mapper<RechargeOutputParameters, RechargeOutDto> _domainToOutDtoMapper;
        private readonly Mapper<RechargeInDto, Recharge> _inDtoToDomainMapper;

        public RechargeInteractor(
              IAccountCommonServices accountCommonServices
            , IAccountRepository accountRepository
            )
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            _accountRepository = accountRepository ?? throw new ArgumentNullException("accountRepository");
            // The builder is created once per instance; Create hands back what a Handle call added
            // and starts the next result empty.
            _builder = new RequestResultBuilder<RechargeOutDto>();
            _domainToOutDtoMapper = new Mapper<RechargeOutputParameters, RechargeOutDto>(new VoucherProfile(), new AccountDtoProfile(), new RechargeOutDtoProfile());
            _inDtoToDomainMapper = new Mapper<RechargeInDto, Recharge>(new AccountProfile(), new RechargeProfile());
        }

        public IRequestResult<RechargeOutDto> Handle(long data1, RechargeInDto data2)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                var recharge = _inDtoToDomainMapper.Map(data2);
                // If the mapper yields null, no status, value or message is added, so Create
                // returns a result holding nothing from this call.
                if (recharge != null)
                {
                    // The id comes from the first argument, not from the DTO. It is set before the
                    // validator is built because the validator receives this same entity.
                    recharge.AccountId = data1;
                    var rechargeValidator = new RechargeValidator(_accountCommonServices, _accountRepository, recharge);
                    if (rechargeValidator.Validate())
                    {
                        Recharge(recharge);
                    }
                    else
                    {
                        // A failed validation gives NoContent with the validator's own message,
                        // and DB_CardCreditAdd is not called.
                        _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                        _builder.AddMessageError(rechargeValidator.ErrorMessage);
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
        /// Runs the credit and records its outcome in the builder. ok stays false when the entity
        /// is null, so a null entity is reported the same way as a failed credit.
        /// </summary>
        private void Recharge(Recharge recharge)
        {
            bool ok = false;
            RechargeOutputParameters outputParams = null;
            if (recharge != null)
            {
                ok = _accountCommonServices.DB_CardCreditAdd(recharge.Account
                  , recharge.RedeemableAmountToAdd
                  , recharge.PromotionId
                  , recharge.NotRedeemableAmount
                  , recharge.NotRedeemableWonLock
                  , recharge.SpentUsed
                  , recharge.ExchangeResult
                  , recharge.ParticipateInCashDraw
                  , recharge.OperationCode
                  , recharge.OperationId
                  , recharge.CashierSessionInfo
                  , recharge.JunketInfo
                  , out outputParams);
            }
            // outputParams is mapped only when the service returns true. On failure only error "1"
            // is added, and no HTTP status is set here.
            if (ok)
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(outputParams));
                _builder.AddMessage("data was added successfully");
            }
            else
            {
                _builder.AddMessageError("1", "data was not added");
            }
        }
    }
}
