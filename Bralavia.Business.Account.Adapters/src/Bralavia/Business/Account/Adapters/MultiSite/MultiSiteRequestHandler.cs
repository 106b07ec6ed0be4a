/*
 * Relays a multisite request from the center to one site and rebuilds the site's answer as a local
 * request result. One handler is made per operation. Handle looks up the site url in general
 * params and posts the caller's argument JSON synchronously. It then copies the site's values,
 * messages, errors and status code into the builder. Only an unknown site, a transport failure or
 * cancellation, and an unreadable body are turned into a result with a status code and error "1";
 * any other exception propagates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Bralavia.Business.Common.Interfaces.Dtos;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Entities;
using Bralavia.Core.UseCases.Interfaces;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.MultiSite
{
    /// <summary>
    /// Forwards one multisite operation to the site that owns the account: posts the request's
    /// JSON arguments to "&lt;site url&gt;/&lt;operation&gt;", the site url being general param
    /// MultiSite/Site.&lt;id&gt;.Url, and returns the site's result. An unknown site is answered
    /// with NotFound, a site that does not answer with ServiceUnavailable, an answer that is no
    /// result with BadGateway.
    /// </summary>
    public class MultiSiteRequestHandler<TOut> : IInteractorRequestHandler<WebRequestInDto, TOut>
    {
        /// <summary>
        /// A static field of a generic class exists once per TOut. All handlers of one output type,
        /// and all of their calls, therefore share this client and its connections.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        private readonly string _operation;

        public MultiSiteRequestHandler(string operation)
        {
            _operation = operation;
        }

        public IRequestResult<TOut> Handle(WebRequestInDto data)
        {
            var builder = new RequestResultBuilder<TOut>();
            // For a SiteId of 7, the key read is "Site.7.Url". A missing parameter yields "",
            // which leads to the NotFound answer below.
            string url = GeneralParam.GetString("MultiSite", "Site." + data.SiteId + ".Url", "");

            if (string.IsNullOrWhiteSpace(url))
            {
                builder.AddHttpStatusCode(HttpStatusCode.NotFound);
                builder.AddMessageError("1", "Site " + data.SiteId + " is unknown to this center.");

                return builder.Create();
            }

            SiteAnswer answer;
            try
            {
                // Trimming trailing slashes makes "url/" and "url" both give "url/<operation>".
                using var request = new HttpRequestMessage(HttpMethod.Post, url.TrimEnd('/') + "/" + _operation);
                // Null arguments are sent as an empty object, which MultiSiteArguments.FromJson
                // reads with every argument at its default.
                request.Content = new StringContent(data.Arguments ?? "{}", Encoding.UTF8, "application/json");
                // Send blocks the calling thread. A non-success status does not throw here, so the
                // site's body is still read and parsed.
                using var response = _httpClient.Send(request);
                using var reader = new StreamReader(response.Content.ReadAsStream());
                // A body that is not JSON, or whose shape does not fit SiteAnswer, throws
                // JsonException, which becomes BadGateway.
                answer = JsonSerializer.Deserialize<SiteAnswer>(reader.ReadToEnd(), MultiSiteArguments.JsonOptions);
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is OperationCanceledException)
            {
                builder.AddHttpStatusCode(HttpStatusCode.ServiceUnavailable);
                builder.AddMessageError("1", "Site " + data.SiteId + " does not answer: " + ex.Message);

                return builder.Create();
            }
            catch (JsonException ex)
            {
                builder.AddHttpStatusCode(HttpStatusCode.BadGateway);
                builder.AddMessageError("1", "Site " + data.SiteId + " gave no result: " + ex.Message);

                return builder.Create();
            }

            // A list the site left out is skipped. The site's own status code is passed on, so the
            // center answers with whatever status the site gave.
            answer.Values?.ForEach(builder.AddValue);
            answer.Messages?.ForEach(builder.AddMessage);
            answer.Errors?.ForEach(builder.AddMessageError);
            builder.AddHttpStatusCode(answer.HttpStatusCode);

            return builder.Create();
        }

        /// <summary>
        /// A site's IRequestResult as JSON.
        /// </summary>
        private class SiteAnswer
        {
            /// <summary>
            /// The web defaults read these properties case-insensitively, so "values" or "Values"
            /// both fill this list.
            /// </summary>
            public List<TOut> Values { get; set; }
            public List<string> Messages { get; set; }
            public List<MessageError> Errors { get; set; }
            public HttpStatusCode HttpStatusCode { get; set; }
        }
    }
}
