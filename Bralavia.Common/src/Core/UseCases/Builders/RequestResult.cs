/*
 * Mutable result behind IRequestResult. The builder fills the lists through their List types,
 * while holders of the interface get them only as IEnumerable.
 */
using System.Collections.Generic;
using System.Net;
using Bralavia.Core.UseCases.Entities;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Core.UseCases.Builders
{
    internal class RequestResult<T> : IRequestResult<T>
    {
        public List<T> Values { get; } = new List<T>();
        public List<string> Messages { get; } = new List<string>();
        public List<MessageError> Errors { get; } = new List<MessageError>();
        public HttpStatusCode HttpStatusCode { get; set; } = HttpStatusCode.OK;
        /// <summary>
        /// Computed on each read: one error makes it false, but messages alone do not.
        /// </summary>
        public bool Success => Errors.Count == 0;

        IEnumerable<T> IRequestResult<T>.Values => Values;
        IEnumerable<string> IRequestResult<T>.Messages => Messages;
        IEnumerable<MessageError> IRequestResult<T>.Errors => Errors;
    }
}
