/*
 * Loads state definitions from JSON files in the "States" folder under the app base directory
 * once, in the static constructor, and exposes them read-only keyed by lower-cased Code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Velbetro.Shop.Base.Objects;
using System.Linq;
using Newtonsoft.Json;

namespace Velbetro.Shop.Base.Helpers
{
    public class StateHelper
    {
        public static IReadOnlyDictionary<string, State> States { get; private set; }
        static StateHelper()
        {
            States = GetStates();
        }

        private static Dictionary<string, State> GetStates()
        {
            Dictionary<string, State> result = new Dictionary<string, State>();
            var pathBase = Path.Combine(AppContext.BaseDirectory, "States");
            if (!Directory.Exists(pathBase))
            {
                // Thrown inside the type initializer, so accessing States surfaces it wrapped in
                // TypeInitializationException.
                throw new NullReferenceException(pathBase);
            }

            var files = Directory.GetFiles(pathBase, "*.json");
            foreach (var item in files)
            {
                // The check is case-sensitive, so only file names containing lower-case "states"
                // are skipped.
                if (!Path.GetFileName(item).Contains("states"))
                {
                    using (var res = new StreamReader(item, System.Text.Encoding.UTF8))
                    {
                        var state = JsonConvert.DeserializeObject<State>(res.ReadToEnd());
                        // Add throws when two files have codes that match after lower-casing.
                        result.Add(state.Code.ToLower(), state);
                    }
                }
            }
            return result;
        }
    }
}
