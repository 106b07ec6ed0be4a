/*
 * Extends IValidator with a settable InDto property that carries a GetPlaySessionsByRangeRequest.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces.Validators
{
    public interface IGetPlaySessionByRangeValidator : IValidator
    {
        GetPlaySessionsByRangeRequest InDto { get; set; }
    }
}
