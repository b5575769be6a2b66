using System;
using System.Threading.Tasks;
using ValleLia.Api.Client;

namespace ValleLia.Mobile.Client
{
    /// <summary>
    /// Sends the requests of the app to its server.
    /// </summary>
    public interface IMobileClient
    {
        /// <summary>
        /// Sends <paramref name="args"/> and hands the answer to the callbacks.
        /// </summary>
        /// <param name="args">The request.</param>
        /// <param name="response">Called with the answer when it is a success.</param>
        /// <param name="failedDo">Called with the answer when it is not a success.</param>
        /// <param name="endAction">Always called at the end, with the answer or null.</param>
        /// <param name="requestStart">Called before the request is sent.</param>
        /// <param name="clientNotResponseDo">Called when the server does not answer.</param>
        Task ProcessRequestAsync<TResponse>(IClientRequest<TResponse> args, Func<TResponse, Task> response, Func<TResponse, Task> failedDo = null, Func<TResponse, Task> endAction = null, Func<TResponse, Task> requestStart = null, Func<TResponse, Task> clientNotResponseDo = null) where TResponse : ClientResponse;
    }
}
