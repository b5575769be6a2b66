using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Tests.Libraries
{
    /// <summary>
    /// A localizer that returns each key as its text (the libraries' keys are the Chinese texts).
    /// </summary>
    public class PassThroughLocalizer : IStringLocalizer
    {
        public LocalizedString this[string name] => new LocalizedString(name, name);

        /// <summary>
        /// The key is used as the format string, so keys with placeholders still get their
        /// arguments filled in.
        /// </summary>
        public LocalizedString this[string name, params object[] arguments] => new LocalizedString(name, string.Format(name, arguments));

        /// <summary>
        /// Nothing is listed; the tests only look up by key.
        /// </summary>
        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => Enumerable.Empty<LocalizedString>();
    }
}
