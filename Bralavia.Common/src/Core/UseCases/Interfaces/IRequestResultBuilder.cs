using System.Net;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Core.UseCases.Interfaces
{
    public interface IRequestResultBuilder<T>
    {
        void AddValue(T value);
        void AddMessage(string message);
        void AddMessageError(string code, string value);
        void AddMessageError(MessageError messageError);
        void AddHttpStatusCode(HttpStatusCode httpStatusCode);

        /// <summary>
        /// Returns what was added so far; the builder then starts a new, empty result.
        /// </summary>
        IRequestResult<T> Create();
    }
}
