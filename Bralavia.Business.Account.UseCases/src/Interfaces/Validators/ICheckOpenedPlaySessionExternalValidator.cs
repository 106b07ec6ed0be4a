/*
 * Extends IValidator with a settable InDto property that carries a
 * CheckOpenedPlaySessionExternalRequest, so the request can be assigned on the validator.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces.Validators
{
    public interface ICheckOpenedPlaySessionExternalValidator : IValidator
    {
        CheckOpenedPlaySessionExternalRequest InDto { get; set; }
    }
}
