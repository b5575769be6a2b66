using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ValleLia.Api.Client;

namespace ValleLia.Mobile.Client
{
    /// <summary>
    /// Sends requests over HTTP: a POST to the server address joined with the request's Url, the JSON of its Data
    /// as the body, its parameters in the query string. One cookie container lives as long as the client, so the
    /// server's session cookie is sent back on every later request.
    /// </summary>
    public class MobileClient : IMobileClient
    {
        private readonly string _serverUrl;
        private readonly HttpClient _httpClient;

        /// <param name="serverUrl">The server address, with or without a trailing '/'.</param>
        /// <param name="identityCookieName">The name of the session cookie the server sets.</param>
        public MobileClient(string serverUrl, string identityCookieName)
        {
            _serverUrl = serverUrl.TrimEnd('/');
            IdentityCookieName = identityCookieName;
            _httpClient = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), UseCookies = true });
        }

        /// <summary>
        /// Gets the name of the session cookie the server sets.
        /// </summary>
        public string IdentityCookieName { get; }

        /// <summary>
        /// Sends the request. The callbacks get:
        /// requestStart: null, before sending;
        /// response: the answer, when is_success is true;
        /// failedDo: the answer, when is_success is false, or null when the server answered with an empty body.
        /// It is not called when no answer came: then clientNotResponseDo gets null, or, without it, the
        /// exception of <see cref="CreateNotResponseException"/> is thrown;
        /// endAction: the answer, or null, always (also before an exception leaves).
        /// A non-success HTTP status throws the exception of <see cref="CreateStatusException"/>.
        /// </summary>
        public async Task ProcessRequestAsync<TResponse>(IClientRequest<TResponse> args, Func<TResponse, Task> response, Func<TResponse, Task> failedDo = null, Func<TResponse, Task> endAction = null, Func<TResponse, Task> requestStart = null, Func<TResponse, Task> clientNotResponseDo = null) where TResponse : ClientResponse
        {
            TResponse result = null;
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(args.Data), Encoding.UTF8, "application/json");
                var uri = GetRequestUri(args);

                if (requestStart != null)
                {
                    await requestStart(null);
                }

                string body;
                try
                {
                    using (var message = await _httpClient.PostAsync(uri, content))
                    {
                        if (!message.IsSuccessStatusCode)
                        {
                            throw CreateStatusException(message.StatusCode);
                        }

                        body = await message.Content.ReadAsStringAsync();
                    }
                }
                catch (Exception exception) when (exception is TaskCanceledException || exception is HttpRequestException { StatusCode: null })
                {
                    if (clientNotResponseDo == null)
                    {
                        throw CreateNotResponseException(exception);
                    }

                    await clientNotResponseDo(null);
                    return;
                }

                result = JsonConvert.DeserializeObject<TResponse>(body);
                if (result != null && result.IsSuccess)
                {
                    if (response != null)
                    {
                        await response(result);
                    }
                }
                else if (failedDo != null)
                {
                    await failedDo(result);
                }
            }
            finally
            {
                if (endAction != null)
                {
                    await endAction(result);
                }
            }
        }

        /// <summary>
        /// Makes the exception thrown when the server answers with a non-success HTTP status.
        /// </summary>
        protected virtual Exception CreateStatusException(HttpStatusCode statusCode)
        {
            return new MobileClientException(statusCode);
        }

        /// <summary>
        /// Makes the exception thrown when the server does not answer and no clientNotResponseDo is given.
        /// </summary>
        protected virtual Exception CreateNotResponseException(Exception innerException)
        {
            return new MobileClientNotResponseException(innerException);
        }

        private string GetRequestUri<TResponse>(IClientRequest<TResponse> args) where TResponse : ClientResponse
        {
            var uri = _serverUrl + "/" + (args.Url ?? "").TrimStart('/');

            var parameters = new RequestDictionary();
            args.SetParameters(parameters);
            if (parameters.Count == 0)
            {
                return uri;
            }

            var query = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture) ?? "")));
            return uri + (uri.Contains("?") ? "&" : "?") + query;
        }
    }
}
