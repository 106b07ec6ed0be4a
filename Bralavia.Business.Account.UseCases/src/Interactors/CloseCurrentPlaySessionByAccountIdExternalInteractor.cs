/*
 * Closes the current play session of an account identified by its external account id, passing
 * along the reason for closing it. Handle reads the MultiSite/IsCenter general parameter, copies
 * the external id and the close reason into a domain request, runs the injected validator on it
 * and, if it passes, asks the account common services to close the session. Every outcome lands in
 * one builder owned by the interactor, and Handle returns the result that builder creates, with
 * the mapped service response as its value only when the close succeeded.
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

  public class CloseCurrentPlaySessionByAccountIdExternalInteractor : IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdExternalInDto, CloseCurrentPlaySessionByAccountIdExternalOutDto>
    {
    private readonly IAccountCommonServices _accountCommonServices;
    /// <summary>
    /// Built once in the constructor; Handle and CloseCurrentPlaySessionByAccountId both add to it
    /// before Handle calls Create().
    /// </summary>
    private readonly IRequestResultBuilder<CloseCurrentPlaySessionByAccountIdExternalOutDto> _builder;
    private readonly IGeneralParamServices _generalParamServices;
    private readonly IAccountRepository _accountRepository;
    /// <summary>
    /// Maps the close response from the domain into the out DTO using the profile handed to it in
    /// the constructor.
    /// </summary>
    private readonly Mapper<CloseCurrentPlaySessionByAccountIdExternalResponse, CloseCurrentPlaySessionByAccountIdExternalOutDto> _domainToOutDtoMapper;
    private readonly ICloseCurrentPlaySessionByAccountIdExternalValidator _validator;

    public CloseCurrentPlaySessionByAccountIdExternalInteractor(IAccountCommonServices accountCommonServices, IGeneralParamServices generalParamServices, IAccountRepository accountRepository, ICloseCurrentPlaySessionByAccountIdExternalValidator validator)
    {
      _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
      _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
      _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
      _validator = validator ?? throw new ArgumentNullException(nameof(validator)); ;
      _builder = new RequestResultBuilder<CloseCurrentPlaySessionByAccountIdExternalOutDto>();

      _domainToOutDtoMapper = new Mapper<CloseCurrentPlaySessionByAccountIdExternalResponse, CloseCurrentPlaySessionByAccountIdExternalOutDto>(new CloseCurrentPlaySessionByAccountIdExternalOutDtoProfile());
    }

    public IRequestResult<CloseCurrentPlaySessionByAccountIdExternalOutDto> Handle(CloseCurrentPlaySessionByAccountIdExternalInDto data)
    {
      // A host whose MultiSite/IsCenter parameter reads true gets status 500 and error code 3, and
      // no session is closed or validated.
      if (!_generalParamServices.GetBoolean("MultiSite", "IsCenter", false))
      {
        // Only ExternalAccountId and ReasonClosePlaySession are copied from the in DTO; nothing
        // else from data reaches the validator or the services.
        CloseCurrentPlaySessionByAccountIdExternalRequest closeCurrentPlaySessionByAccountIdExternalRequest = new CloseCurrentPlaySessionByAccountIdExternalRequest()
        {
          ExternalAccountId = data.ExternalAccountId,
          ReasonClosePlaySession = data.ReasonClosePlaySession
        };
        if (closeCurrentPlaySessionByAccountIdExternalRequest != null)
        {
          // The request must be placed in InDto before Validate() runs; ErrorMessage is read only
          // when Validate() returned false.
          _validator.InDto = closeCurrentPlaySessionByAccountIdExternalRequest;
          if (_validator.Validate())
          {
            CloseCurrentPlaySessionByAccountId(closeCurrentPlaySessionByAccountIdExternalRequest);
          }
          else
          {
            // Invalid input comes back with status 200 and the validator's message, so a caller
            // has to look at the messages to see that nothing was closed.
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
    /// Asks the account services to close the session and records the outcome in the shared
    /// builder, without setting a status code.
    /// </summary>
    private void CloseCurrentPlaySessionByAccountId(CloseCurrentPlaySessionByAccountIdExternalRequest closeCurrentPlaySessionByAccountIdExternalRequest)
    {
      bool success = false;
      // The out argument of the service call replaces this instance, and only a response from a
      // call that returned true is mapped.
      CloseCurrentPlaySessionByAccountIdExternalResponse closeCurrentPlaySessionByAccountIdExternalResponse = new CloseCurrentPlaySessionByAccountIdExternalResponse();
      if (closeCurrentPlaySessionByAccountIdExternalRequest != null)
      {
        success = _accountCommonServices.CloseCurrentPlaySessionByAccountIdExternal(closeCurrentPlaySessionByAccountIdExternalRequest, out closeCurrentPlaySessionByAccountIdExternalResponse);
      }

      // True adds the mapped response as the value with a success message; false adds error code 1
      // and leaves the value unset.
      if (success)
      {
        _builder.AddValue(_domainToOutDtoMapper.Map(closeCurrentPlaySessionByAccountIdExternalResponse));
        _builder.AddMessage("Close current play session was successfully");
      }

      else
      {
        _builder.AddMessageError("1", "Close current play session was unsuccessfully");
      }
    }
  }
}
