namespace ValleLia.Api.Client
{
    /// <summary>
    /// A request answered without data.
    /// </summary>
    public abstract class ClientRequest : ClientRequestBase, IClientRequest<ClientResponse>
    {
    }

    /// <summary>
    /// A request answered with data of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class ClientRequest<T> : ClientRequestBase, IClientRequest<ClientResponse<T>>
    {
    }
}
