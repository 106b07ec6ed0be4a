/*
 * Collects the values, messages, errors and HTTP status of one use-case answer into a
 * RequestResult, which Create hands out.
 */
using System.Net;
using Bralavia.Core.UseCases.Entities;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Core.UseCases.Builders
{
    public class RequestResultBuilder<T> : IRequestResultBuilder<T>
    {
        private RequestResult<T> _result = new RequestResult<T>();

        public void AddValue(T value)
        {
            _result.Values.Add(value);
        }

        public void AddMessage(string message)
        {
            _result.Messages.Add(message);
        }

        public void AddMessageError(string code, string value)
        {
            _result.Errors.Add(new MessageError { Code = code, Value = value });
        }

        public void AddMessageError(MessageError messageError)
        {
            _result.Errors.Add(messageError);
        }

        public void AddHttpStatusCode(HttpStatusCode httpStatusCode)
        {
            _result.HttpStatusCode = httpStatusCode;
        }

        public IRequestResult<T> Create()
        {
            // Swapping in a new result means later Add calls cannot change a result already
            // returned. Two Create calls with nothing added between them give an empty, successful
            // result with status OK.
            var result = _result;
            _result = new RequestResult<T>();

            return result;
        }
    }
}
