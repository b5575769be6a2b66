namespace ValleLia.Api.Client
{
    /// <summary>
    /// The members shared by <see cref="ClientRequest"/> and <see cref="ClientRequest{T}"/>.
    /// <see cref="ClientRequest{T}"/> does not derive from <see cref="ClientRequest"/>: a request implementing both
    /// IClientRequest&lt;ClientResponse&gt; and IClientRequest&lt;ClientResponse&lt;T&gt;&gt; would leave the
    /// response type of ProcessRequestAsync(request, response => ...) uninferable (CS0411).
    /// </summary>
    public abstract class ClientRequestBase
    {
        /// <summary>
        /// Gets the url, relative to the server address, with or without a leading '/'.
        /// </summary>
        public virtual string Url { get; }

        /// <summary>
        /// Gets or sets the data sent as the JSON body.
        /// </summary>
        public object Data { get; protected set; }

        /// <summary>
        /// Adds the values sent in the query string; the base adds none.
        /// </summary>
        public virtual void SetParameters(IRequestDictionary parameters)
        {
        }

        protected ClientRequestBase()
        {
        }
    }
}
