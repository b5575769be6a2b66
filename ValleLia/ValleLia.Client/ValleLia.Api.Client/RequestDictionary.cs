using System.Collections.Generic;

namespace ValleLia.Api.Client
{
    /// <summary>
    /// The query-string values a request gives in <see cref="IClientRequest{TResponse}.SetParameters"/>.
    /// </summary>
    public class RequestDictionary : Dictionary<string, object>, IRequestDictionary
    {
    }
}
