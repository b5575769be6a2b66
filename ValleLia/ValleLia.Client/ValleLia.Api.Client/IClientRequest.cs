namespace ValleLia.Api.Client
{
    /// <summary>
    /// A request to the server whose answer is read as <typeparamref name="TResponse"/>.
    /// </summary>
    public interface IClientRequest<out TResponse> where TResponse : ClientResponse
    {
        /// <summary>
        /// Gets the url, relative to the server address.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// Gets the data sent as the JSON body.
        /// </summary>
        object Data { get; }

        /// <summary>
        /// Adds the values sent in the query string.
        /// </summary>
        void SetParameters(IRequestDictionary parameters);
    }
}
