using System;

namespace ValleLia
{
    /// <summary>
    /// The query data extensions.
    /// </summary>
    public static class QueryDataExtensions
    {
        #region Methods
        
        /// <summary>
        /// Sets the page sort from an existing page sort.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="pageSort">The page sort.</param>
        /// <exception cref="ArgumentNullException">pageSort</exception>
        public static void SetPageSort(this QueryData query, IPageSort pageSort)
        {
            if (pageSort == null)
            {
                throw new ArgumentNullException(nameof(pageSort));
            }
            
            query.Page = pageSort.Page;
            query.Size = pageSort.Size;
            query.Sort = pageSort.Sort;
            query.Direction = pageSort.Direction;
        }

        /// <summary>
        /// Creates property.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="value">The value.</param>
        /// <param name="match">The match.</param>
        /// <param name="search">The search.</param>
        /// <returns>Query query property.</returns>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryProperty CreateProperty(
            this QueryData queryData,
            object value,
            MatchMode match = MatchMode.Undefined,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }
            
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return null;
            }
            
            var property = new QueryProperty
            {
                Match = match,
                Value = value,
                Search = search
            };

            return property;
        }
        
        /// <summary>
        /// Creates a compare property.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="compare">The compare mode.</param>
        /// <param name="value">The value.</param>
        /// <param name="match">The match mode.</param>
        /// <param name="search">The search mode.</param>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryCompareProperty CreateCompareProperty(
            this QueryData queryData,
            CompareMode compare,
            object value,
            MatchMode match = MatchMode.Undefined,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }
            
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return null;
            }

            var property = new QueryCompareProperty()
            {
                Compare = compare,
                Value = value,
                Match = match,
                Search = search,
            };

            return property;
        }

        /// <summary>
        /// Creates a bitwise property.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="value">The value.</param>
        /// <param name="result">The result.</param>
        /// <param name="bitWise">The bitwise.</param>
        /// <param name="compare">The compare.</param>
        /// <param name="search">The search.</param>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryBitWiseProperty CreateBitWiseProperty(
            this QueryData queryData,
            object value,
            string result,
            BitWiseMode bitWise,
            CompareMode compare = CompareMode.Equal,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }
            
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return null;
            }

            var property = new QueryBitWiseProperty()
            {
                Value = value,
                Result = result,
                BitWise = bitWise,
                Compare = compare,
                Search = search,
            };

            return property;
        }

        /// <summary>
        /// Creates a datetime property.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="value">The value.</param>
        /// <param name="compare">The compare.</param>
        /// <param name="search">The search.</param>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryDateTimeProperty CreateDateTimeProperty(
            this QueryData queryData,
            DateTime value,
            CompareMode compare,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }
            
            if (value == DateTime.MinValue)
            {
                return null;
            }

            var property = new QueryDateTimeProperty()
            {
                Compare = compare,
                Value = value,
                Search = search,
            };

            return property;
        }

        /// <summary>
        /// Creates a datetime range property.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="start">The start date.</param>
        /// <param name="end">The end date.</param>
        /// <param name="search">The search.</param>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryDateTimeRangeProperty CreateDateTimeRangeProperty(
            this QueryData queryData,
            DateTime start,
            DateTime end,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }
            
            if (end == DateTime.MinValue || start >= end)
            {
                return null;
            }

            var property = new QueryDateTimeRangeProperty()
            {
                Start = start,
                End = end,
                Search = search,
            };

            return property;
        }

        /// <summary>
        /// Creates a property for an empty value: NULL, ""
        /// </summary>
        /// <param name="queryData">The query data.</param>
        /// <param name="compare">The compare.</param>
        /// <param name="search">The search.</param>
        /// <exception cref="ArgumentNullException">queryData</exception>
        public static QueryEmptyProperty CreateEmptyProperty(
            this QueryData queryData,
            CompareMode compare,
            SearchMode search = SearchMode.Undefined)
        {
            if (queryData == null)
            {
                throw new ArgumentNullException(nameof(queryData));
            }

            var property = new QueryEmptyProperty()
            {
                Compare = compare,
                Search = search,
            };

            return property;
        }

        #endregion
    }
}
