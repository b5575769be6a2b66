using System;
using System.Collections.Generic;
using ValleLia.Mobile.Client;

namespace ValleLia.Mobile.Forms
{
    /// <summary>
    /// Holds what the whole app shares: one client of each type, so every view model sends through the same
    /// client and the same session cookie.
    /// </summary>
    public class ApplicationManager
    {
        private readonly Dictionary<Type, IMobileClient> _clients = new Dictionary<Type, IMobileClient>();

        public static ApplicationManager Current { get; } = new ApplicationManager();

        /// <summary>
        /// Gets the shared client of type <typeparamref name="T"/>, made on first use.
        /// </summary>
        public T GetClient<T>() where T : IMobileClient, new()
        {
            lock (_clients)
            {
                if (!_clients.TryGetValue(typeof(T), out var client))
                {
                    client = new T();
                    _clients.Add(typeof(T), client);
                }

                return (T)client;
            }
        }
    }
}
