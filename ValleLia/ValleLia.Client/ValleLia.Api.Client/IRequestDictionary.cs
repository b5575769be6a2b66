namespace ValleLia.Api.Client
{
    /// <summary>
    /// The named values a request adds to its query string.
    /// </summary>
    public interface IRequestDictionary
    {
        void Add(string key, object value);
    }
}
