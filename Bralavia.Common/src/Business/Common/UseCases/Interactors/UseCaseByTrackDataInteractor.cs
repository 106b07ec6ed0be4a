using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Common.UseCases.Interactors
{
    /// <summary>
    /// Base of a by-track-data use case that answers with the result of the by-id use case it
    /// calls, its values mapped from TIn to TOut.
    /// </summary>
    public abstract class UseCaseByTrackDataInteractor<TIn, TOut>
    {
        protected readonly IRequestResultBuilder<TOut> _builder = new RequestResultBuilder<TOut>();

        /// <summary>
        /// Set by the derived constructor.
        /// </summary>
        protected Mapper<TIn, TOut> _mapper;

        /// <summary>
        /// Copies the values (through _mapper), messages, errors and HTTP status of an inner result.
        /// </summary>
        protected void AddResultElements(IRequestResult<TIn> result)
        {
            foreach (TIn value in result.Values)
            {
                _builder.AddValue(_mapper.Map(value));
            }

            foreach (string message in result.Messages)
            {
                _builder.AddMessage(message);
            }

            foreach (var error in result.Errors)
            {
                _builder.AddMessageError(error);
            }

            _builder.AddHttpStatusCode(result.HttpStatusCode);
        }
    }
}
