/*
 * Checks whether an account, identified by its external account id, has an opened play session.
 * Handle first reads the MultiSite/IsCenter general parameter, then copies the external id into a
 * domain request, gives it to the injected validator and, if it passes, asks the account common
 * services to run the check. Every outcome is written into one builder owned by the interactor,
 * and Handle returns that builder's Create() result.
 */
namespace Bralavia.Business.Account.UseCases.Interactors
{
  using AutoMapper;
  using System;
  using System.Net;
  using Bralavia.Business.Account.Domain.Entities;
  using Bralavia.Business.Account.Interfaces.Dtos;
  using Bralavia.Business.Account.UseCases.Interfaces;
  using Bralavia.Business.Account.UseCases.Interfaces.Validators;
  using Bralavia.Business.Account.UseCases.Mappers;
  using Bralavia.Business.Account.UseCases.Mappers.Profiles;
  using Bralavia.Business.Common.UseCases.Interfaces;
  using Bralavia.Business.Common.UseCases.Mappers;
  using Bralavia.Core.UseCases.Builders;
  using Bralavia.Core.UseCases.Interfaces;

  public class CheckOpenedPlaySessionExternalInteractor : IInteractorRequestHandler<CheckOpenedPlaySessionExternalInDto, CheckOpenedPlaySessionExternalOutDto>
    {
    private readonly IAccountCommonServices _accountCommonServices;
    /// <summary>
    /// Created once in the constructor and shared by Handle and CheckOpenedPlaySession, which both
    /// add status codes, values or messages to it before Handle builds the result.
    /// </summary>
    private readonly IRequestResultBuilder<CheckOpenedPlaySessionExternalOutDto> _builder;
    private readonly IGeneralParamServices _generalParamServices;
    private readonly IAccountRepository _accountRepository;
    /// <summary>
    /// Converts the domain response into the out DTO with the rules of the profile passed in the
    /// constructor.
    /// </summary>
    private readonly Mapper<CheckOpenedPlaySessionExternalResponse, CheckOpenedPlaySessionExternalOutDto> _domainToOutDtoMapper;
    private readonly ICheckOpenedPlaySessionExternalValidator _validator;

    public CheckOpenedPlaySessionExternalInteractor(IAccountCommonServices accountCommonServices, IGeneralParamServices generalParamServices, IAccountRepository accountRepository, ICheckOpenedPlaySessionExternalValidator validator)
    {
      _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
      _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
      _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
      _validator = validator ?? throw new ArgumentNullException(nameof(validator)); ;
      _builder = new RequestResultBuilder<CheckOpenedPlaySessionExternalOutDto>();

      _domainToOutDtoMapper = new Mapper<CheckOpenedPlaySessionExternalResponse, CheckOpenedPlaySessionExternalOutDto>(new CheckOpenedPlaySessionExternalOutIDtoProfile());
    }

    public IRequestResult<CheckOpenedPlaySessionExternalOutDto> Handle(CheckOpenedPlaySessionExternalInDto data)
    {
      // A host whose MultiSite/IsCenter parameter reads true does not run the check: it gets
      // status 500 and error code 3, and the input is never validated.
      if (!_generalParamServices.GetBoolean("MultiSite", "IsCenter", false))
      {
        // Only ExternalAccountId is carried over from the in DTO; nothing else from data reaches
        // the validator or the services.
        CheckOpenedPlaySessionExternalRequest checkOpenedPlaySessionExternalRequest = new CheckOpenedPlaySessionExternalRequest()
        {
          ExternalAccountId = data.ExternalAccountId
        };
        if (checkOpenedPlaySessionExternalRequest != null)
        {
          // The request is assigned to InDto before Validate() runs, and ErrorMessage is read only
          // after Validate() has returned false.
          _validator.InDto = checkOpenedPlaySessionExternalRequest;
          if (_validator.Validate())
          {
            CheckOpenedPlaySession(checkOpenedPlaySessionExternalRequest);
          }
          else
          {
            // Rejected input is reported with status 200 plus the validator's message, so a caller
            // has to read the messages, not only the status, to tell it from success.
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
    /// Runs the check and records its outcome in the shared builder; it adds no status code of its
    /// own.
    /// </summary>
    private void CheckOpenedPlaySession(CheckOpenedPlaySessionExternalRequest checkOpenedPlaySessionExternalRequest)
    {
      bool success = false;
      // The service call below replaces this instance through its out argument; a response is
      // mapped only when that call returned true.
      CheckOpenedPlaySessionExternalResponse checkOpenedPlaySessionExternalResponse = new CheckOpenedPlaySessionExternalResponse();
      if (checkOpenedPlaySessionExternalRequest != null)
      {
        success = _accountCommonServices.CheckOpenedPlaySessionExternal(checkOpenedPlaySessionExternalRequest, out checkOpenedPlaySessionExternalResponse);
      }

      // On true the mapped response becomes the result value along with a success message; on
      // false no value is added and error code 1 is recorded.
      if (success)
      {
        _builder.AddValue(_domainToOutDtoMapper.Map(checkOpenedPlaySessionExternalResponse));
        _builder.AddMessage("CheckOpenedPlaySession was successfully");
      }

      else
      {
        _builder.AddMessageError("1", "CheckOpenedPlaySession was unsuccessfully");
      }
    }
  }
}
