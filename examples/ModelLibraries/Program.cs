using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Localization;
using ValleLia;
using Velbetro.Shop.Base.ErrorCodes.Mall;
using Velbetro.Shop.Base.Helpers;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace ModelLibraries
{
    /// <summary>
    /// Calls the model libraries as a caller would and prints what they compute.
    /// Arguments: [product name] [quantity in pieces] [language] [state code].
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "kopi";
            int quantity = args.Length > 1 ? int.Parse(args[1]) : 29;
            string language = args.Length > 2 ? args[2] : "en";
            string stateCode = args.Length > 3 ? args[3] : "jk";

            // A query: page and sort taken from a page sort (its size is capped at 10000), a name filter.
            var query = new ProductQuery();
            query.SetPageSort(new PageSort { Page = 1, Size = 50000, Sort = "name", Direction = SortOrder.Descending });
            QueryProperty nameProperty = query.CreateProperty(name, MatchMode.Contains);
            Console.WriteLine($"query: page {query.Page}, size {query.Size}, sort {query.Sort} {query.Direction}; "
                + (nameProperty == null ? "no name filter" : $"name {nameProperty.Match} '{nameProperty.Value}'"));

            // Regions for the language, falling back to the Indonesian list.
            var regions = CustomerRegionHelper.GetLocalizeRegions(language);
            Console.WriteLine($"regions ({language} -> {regions.Key}): "
                + string.Join(", ", regions.Value.Where(r => r.Type == 1).Select(r => $"{r.Id} {r.Name}")));

            // A state and its cities.
            Console.WriteLine(StateHelper.States.TryGetValue(stateCode.ToLower(), out var state)
                ? $"state {state.Code}: {state.Name}, {state.Divisions.Last().Name}: {string.Join(", ", state.Regions.Select(r => r.Name))}"
                : $"state {stateCode}: unknown (known: {string.Join(", ", StateHelper.States.Keys)})");

            // The quantity split into cartons of 24 and packs of 6.
            var units = new Dictionary<string, int> { { " pcs", 1 }, { " karton ", 24 }, { " pak ", 6 } };
            Console.WriteLine($"{quantity} pieces = {WareUnitHelper.GetFullUnitAmount(units, quantity).Trim()}");

            // The full error code of a refund error.
            Console.WriteLine($"refund not found error code: "
                + MallFunctionCodes.GetErrorCode(RefundErrorCodes.FunctionCode, RefundErrorCodes.NotFoundTrade));

            // Enum descriptions through a localizer.
            var localizer = new DictionaryLocalizer(new Dictionary<string, string>
            {
                { "新增", "New" }, { "正常", "Normal" }, { "已冻结", "Frozen" }, { "已注销", "Cancelled" },
            });
            Console.WriteLine("agency statuses: " + string.Join(", ",
                Enum.GetValues(typeof(EAgencyStatus)).Cast<EAgencyStatus>().Select(s => $"{(int)s}={s.Desc(localizer)}")));
        }
    }

    /// <summary>
    /// A query over products (QueryData has no subclass in the libraries).
    /// </summary>
    public class ProductQuery : QueryData
    {
    }

    /// <summary>
    /// A localizer that translates from a dictionary and returns the key where it has no entry.
    /// </summary>
    public class DictionaryLocalizer : IStringLocalizer
    {
        private readonly Dictionary<string, string> _strings;

        public DictionaryLocalizer(Dictionary<string, string> strings)
        {
            _strings = strings;
        }

        public LocalizedString this[string name] =>
            new LocalizedString(name, _strings.TryGetValue(name, out var value) ? value : name, !_strings.ContainsKey(name));

        public LocalizedString this[string name, params object[] arguments] =>
            new LocalizedString(name, string.Format(this[name].Value, arguments));

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
            _strings.Select(s => new LocalizedString(s.Key, s.Value));
    }
}
