/*
 * Replaces every occurrence of a substring under a chosen StringComparison, copying unmatched
 * stretches into a StringBuilder while a search index walks forward past each match.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace Velbetro.Shop.Base.Extensions
{
    public static class StringExtensions
    {
        [DebuggerStepThrough]
        public static string Replace(this string str, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (str == null)
            {
                throw new ArgumentNullException(nameof(str));
            }

            // An empty input is returned before oldValue is checked, so a null oldValue does not
            // throw in that case.
            if (str.Length == 0)
            {
                return str;
            }

            if (oldValue == null)
            {
                throw new ArgumentNullException(nameof(oldValue));
            }

            // An empty oldValue would match at the search index itself, leaving the index
            // unchanged and the loop never ending.
            if (oldValue.Length == 0)
            {
                throw new ArgumentException("String cannot be of zero length.");
            }

            var resultStr = new StringBuilder(str.Length);
            var isReplacementNullOrEmpty = string.IsNullOrEmpty(newValue);
            int foundAt;
            int startSearchFromIndex = 0;
            // Example: "aXbx", "x", "-", OrdinalIgnoreCase finds index 1 (appends "a-", index 2),
            // then 3 (appends "b-", index 4 equals length) and returns "a-b-".
            while ((foundAt = str.IndexOf(oldValue, startSearchFromIndex, comparisonType)) != -1)
            {
                var charsUntilReplacment = foundAt - startSearchFromIndex;
                var isNothingToAppend = charsUntilReplacment == 0;
                if (!isNothingToAppend)
                {
                    resultStr.Append(str, startSearchFromIndex, charsUntilReplacment);
                }

                if (!isReplacementNullOrEmpty)
                {
                    resultStr.Append(newValue);
                }

                startSearchFromIndex = foundAt + oldValue.Length;
                if (startSearchFromIndex == str.Length)
                {
                    // Search reached end of string
                    return resultStr.ToString();
                }
            }

            // Copies the tail after the last match, or all of str when nothing matched.
            var charsUnitReplacementCount = str.Length - startSearchFromIndex;
            resultStr.Append(str, startSearchFromIndex, charsUnitReplacementCount);
            return resultStr.ToString();
        }
    }
}
