/*
 * Sequence and date extension helpers; the key-based de-duplication and the day range are lazy
 * iterators that do their work only as the caller enumerates, and the day range covers both end
 * dates, yielding nothing when end is earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velbetro.Shop.Base.Extensions
{
    public static class IEnumerableExtensions
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                // Add returns false for a key already seen, so only the first element per key is
                // kept, in source order; keys 1, 2, 1 yield elements one and two.
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
        public static bool HasData<T>(this IEnumerable<T> collect)
        {
            // Null gives false without calling Count(), since && stops at the null test.
            return collect != null && collect.Count() > 0;
        }
        /// <summary>
        /// 获取时间
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static IEnumerable<DateTime> EachDay(this DateTime start, DateTime end)
        {
            // Remove time info from start date (we only care about day).
            for (var day = start.Date; day.Date <= end.Date; day = day.AddDays(1))
                yield return day;
        }
    }
}
