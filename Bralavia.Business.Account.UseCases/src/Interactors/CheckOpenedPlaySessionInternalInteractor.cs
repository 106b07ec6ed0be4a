/*
 * Checks whether an account, identified by its internal account id, has an opened play session.
 * Handle reads the MultiSite/IsCenter general parameter, builds a domain request holding only the
 * account id, hands it to the injected validator and, when it passes, calls the account common
 * services. Status codes, messages and the mapped value all go into one builder that the
 * interactor owns, and Handle returns what that builder creates.
 */
namespace Bralavia.Business.Account.UseCases.Interactors
{
  using AutoMapper;
  using System;
  using System.Net;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.UseCases.Interfaces;
  using Bralavia.Business.Account.UseCases.Interfaces.Validators;
  using Bralavia.Business.Account.UseCases.Mappers;
  using Bralavia.Business.Account.UseCases.Mappers.Profiles;
  using Bralavia.Business.Common.UseCases.Interfaces;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Common.UseCases.Mappers;
  using Bralavia.Core.UseCases.Builders;
  using Bralavia.Core.UseCases.Interfaces;

  public class CheckOpenedPlaySessionInternalInteractor : IInteractorRequestHandler<CheckOpenedPlaySessionInternalInDto, CheckOpenedPlaySessionInternalOutDto>
    {
    private readonly IAccountCommonServices _accountCommonServices;
    /// <summary>
    /// Made once per interactor and filled by both Handle and CheckOpenedPlaySession before Handle
    /// calls Create().
    /// </summary>
    private readonly IRequestResultBuilder<CheckOpenedPlaySessionInternalOutDto> _builder;
    private readonly IGeneralParamServices _generalParamServices;
    private readonly IAccountRepository _accountRepository;
    /// <summary>
    /// Turns the internal domain response into the out DTO using the profile given in the
    /// constructor.
    /// </summary>
    private readonly Mapper<CheckOpenedPlaySessionInternalResponse, CheckOpenedPlaySessionInternalOutDto> _domainToOutDtoMapper;
    private readonly ICheckOpenedPlaySessionInternalValidator _validator;

    public CheckOpenedPlaySessionInternalInteractor(IAccountCommonServices accountCommonServices, IGeneralParamServices generalParamServices, IAccountRepository accountRepository, ICheckOpenedPlaySessionInternalValidator validator)
    {
      _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
      _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
      _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
      _validator = validator ?? throw new ArgumentNullException(nameof(validator));
      _builder = new RequestResultBuilder<CheckOpenedPlaySessionInternalOutDto>();

      _domainToOutDtoMapper = new Mapper<CheckOpenedPlaySessionInternalResponse, CheckOpenedPlaySessionInternalOutDto>(new CheckOpenedPlaySessionInternalOutDtoProfile());
    }

    public IRequestResult<CheckOpenedPlaySessionInternalOutDto> Handle(CheckOpenedPlaySessionInternalInDto data)
    {
      // When MultiSite/IsCenter reads true the request is refused with status 500 and error code
      // 3, and neither the validator nor the services are called.
      if (!_generalParamServices.GetBoolean("MultiSite", "IsCenter", false))
      {
        // Only AccountId is taken from the in DTO; the validator and the services see nothing else
        // from data.
        CheckOpenedPlaySessionInternalRequest checkOpenedPlaySessionInternalRequest = new CheckOpenedPlaySessionInternalRequest()
        {
          AccountId = data.AccountId
        };
        if (checkOpenedPlaySessionInternalRequest != null)
        {
          // InDto has to be assigned before Validate() is called; ErrorMessage is read only after
          // validation has failed.
          _validator.InDto = checkOpenedPlaySessionInternalRequest;
          if (_validator.Validate())
          {
            CheckOpenedPlaySession(checkOpenedPlaySessionInternalRequest);
          }
          else
          {
            // Failed validation returns status 200 with the validator's error message, so the
            // status alone does not show that the check was skipped.
            _builder.AddHttpStatusCode(HttpStatusCode.OK);
            _builder.AddMessageError(_validator.ErrorMessage);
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
    /// Calls the account services and writes the outcome into the shared builder, without setting
    /// any status code.
    /// </summary>
    private void CheckOpenedPlaySession(CheckOpenedPlaySessionInternalRequest checkOpenedPlaySessionInternalRequest)
    {
      bool success = false;
      // Replaced through the out argument of the service call; it is mapped only if that call
      // reported success.
      CheckOpenedPlaySessionInternalResponse checkOpenedPlaySessionInternalResponse = new CheckOpenedPlaySessionInternalResponse();
      if (checkOpenedPlaySessionInternalRequest != null)
      {
        success = _accountCommonServices.CheckOpenedPlaySessionInternal(checkOpenedPlaySessionInternalRequest, out checkOpenedPlaySessionInternalResponse);
      }

      // Success adds the mapped response as the result value and a success message; failure adds
      // error code 1 and no value.
      if (success)
      {
        _builder.AddValue(_domainToOutDtoMapper.Map(checkOpenedPlaySessionInternalResponse));
        _builder.AddMessage("CheckOpenedPlaySession was successfully");
      }

      else
      {
        _builder.AddMessageError("1", "CheckOpenedPlaySession was unsuccessfully");
      }
    }
  }
}
