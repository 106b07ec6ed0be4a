/*
 * Extends IValidator with a settable InDto property of type
 * CloseCurrentPlaySessionByAccountIdExternalRequest, so the request object can be assigned on the
 * validator.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces.Validators
{
    public interface ICloseCurrentPlaySessionByAccountIdExternalValidator : IValidator
    {
        CloseCurrentPlaySessionByAccountIdExternalRequest InDto { get; set; }
    }
}
