/*
 * Checks the paging and search-property helpers of QueryData through TestQuery. Each Create method
 * returns null when its input gives nothing to filter on: a blank string, a null value,
 * DateTime.MinValue, or a range whose end is not after its start. PageSort caps its size and
 * rejects negatives, and SetPageSort copies it onto a query.
 */
using System;
using ValleLia;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class QueryDataTests
    {
        /// <summary>
        /// An empty subclass, so the tests can make QueryData objects and call only the members it
        /// inherits.
        /// </summary>
        private class TestQuery : QueryData
        {
        }

        [Fact]
        public void PageSort_RejectsNegativesAndCapsSize()
        {
            // A size above 10000 is stored as 10000 rather than rejected, while a negative page or
            // size throws.
            var pageSort = new PageSort { Size = 20000 };

            Assert.Equal(10000, pageSort.Size);
            Assert.Throws<ArgumentOutOfRangeException>(() => pageSort.Page = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => pageSort.Size = -1);
        }

        [Fact]
        public void SetPageSort_CopiesPageSort_AndRejectsNull()
        {
            var query = new TestQuery();

            // Page, size, sort and direction are all copied onto the query; null throws
            // ArgumentNullException.
            query.SetPageSort(new PageSort { Page = 3, Size = 20, Sort = "name", Direction = SortOrder.Descending });

            Assert.Equal((3, 20, "name", SortOrder.Descending), (query.Page, query.Size, query.Sort, query.Direction));
            Assert.Throws<ArgumentNullException>(() => query.SetPageSort(null));
        }

        [Fact]
        public void CreateProperty_IsNullForBlank_AndRejectsNullQuery()
        {
            // The property keeps the given value and match and search modes; " " counts as blank
            // and gives null, and a null query throws.
            var property = new TestQuery().CreateProperty("kopi", MatchMode.BeginsWith, SearchMode.Or);

            Assert.Equal(("kopi", MatchMode.BeginsWith, SearchMode.Or), (property.Value, property.Match, property.Search));
            Assert.Null(new TestQuery().CreateProperty(" "));
            Assert.Throws<ArgumentNullException>(() => ((QueryData)null).CreateProperty("kopi"));
        }

        [Fact]
        public void CreateCompareProperty_IsNullForNull()
        {
            var property = new TestQuery().CreateCompareProperty(CompareMode.Greater, 5);

            Assert.Equal((CompareMode.Greater, (object)5), (property.Compare, property.Value));
            Assert.Null(new TestQuery().CreateCompareProperty(CompareMode.Greater, null));
        }

        [Fact]
        public void CreateBitWiseProperty_IsNullForBlank()
        {
            // The first argument decides whether a property is made: 4 gives one with "4" as
            // Result and the default Equal compare, while an empty string gives null.
            var property = new TestQuery().CreateBitWiseProperty(4, "4", BitWiseMode.And);

            Assert.Equal(("4", BitWiseMode.And, CompareMode.Equal), (property.Result, property.BitWise, property.Compare));
            Assert.Null(new TestQuery().CreateBitWiseProperty("", "4", BitWiseMode.And));
        }

        [Fact]
        public void CreateDateTimeProperty_IsNullForMinValue()
        {
            var day = new DateTime(2024, 1, 2);

            Assert.Equal(day, new TestQuery().CreateDateTimeProperty(day, CompareMode.LessEqual).Value);
            Assert.Null(new TestQuery().CreateDateTimeProperty(DateTime.MinValue, CompareMode.LessEqual));
        }

        [Fact]
        public void CreateDateTimeRangeProperty_IsNullUnlessEndIsAfterStart()
        {
            var start = new DateTime(2024, 1, 1);
            var end = new DateTime(2024, 2, 1);

            // A range is made only when the end is after the start; a reversed pair or a MinValue
            // end gives null.
            var range = new TestQuery().CreateDateTimeRangeProperty(start, end);

            Assert.Equal((start, end), (range.Start, range.End));
            Assert.Null(new TestQuery().CreateDateTimeRangeProperty(end, start));
            Assert.Null(new TestQuery().CreateDateTimeRangeProperty(start, DateTime.MinValue));
        }

        [Fact]
        public void CreateEmptyProperty_TakesCompareMode()
        {
            Assert.Equal(CompareMode.NotEqual, new TestQuery().CreateEmptyProperty(CompareMode.NotEqual).Compare);
        }
    }
}
