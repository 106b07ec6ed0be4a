/*
 * Looks up an account by numeric id and returns it mapped to the output DTO. Handle refuses the
 * request with a server error on a multisite host. Otherwise it loads the card data for the id
 * from the repository and maps it, or reports no content when nothing comes back.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Mappers.Profiles;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class GetAccountByIdInteractor : IInteractorRequestHandler<long, GetAccountByIdOutDto>
    {
        private readonly IAccountRepository _accountRepository;
        private readonly IRequestResultBuilder<GetAccountByIdOutDto> _builder;
        private readonly Mapper<Domain.Entities.Account, GetAccountByIdOutDto> _domainToOutDtoMapper;
        private readonly IAccountCommonServices _accountCommonServices;

        public GetAccountByIdInteractor(IAccountCommonServices accountCommonServices,
                                        IAccountRepository accountRepository)
        {
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _builder = new RequestResultBuilder<GetAccountByIdOutDto>();
            // The mapper uses the account-by-id profile to turn the domain account into the output
            // DTO.
            _domainToOutDtoMapper = new Mapper<Domain.Entities.Account, GetAccountByIdOutDto>(new AccountByIdOutDtoProfile());
            _accountCommonServices = accountCommonServices;
        }


        public IRequestResult<GetAccountByIdOutDto> Handle(long data)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                // A null from GetCardData is the only case treated as not found; any non-null
                // account is mapped as is.
                var account = _accountRepository.GetCardData(data);

                if (account is not null)
                {
                    _builder.AddValue(_domainToOutDtoMapper.Map(account));
                    _builder.AddMessage("data was retrieved successfully");
                }
                else
                {
                    // Not found answers 204 NoContent with error code 1; the multisite refusal
                    // below uses 500 and code 3.
                    _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                    _builder.AddMessageError("1", "data was not retrieved");
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

    }
}
