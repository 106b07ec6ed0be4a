using System.Collections.Generic;
using System.Net;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Core.UseCases.Interfaces
{
    /// <summary>
    /// The answer of a use case: its values, messages and errors, and the HTTP status to report.
    /// </summary>
    public interface IRequestResult<T>
    {
        IEnumerable<T> Values { get; }

        /// <summary>
        /// True when no error was added.
        /// </summary>
        bool Success { get; }

        IEnumerable<string> Messages { get; }
        IEnumerable<MessageError> Errors { get; }

        /// <summary>
        /// OK unless a use case set another.
        /// </summary>
        HttpStatusCode HttpStatusCode { get; }
    }
}
