/*
 * Checks the base string, collection, date and module-flag extensions by their outputs on small
 * inputs. The view helpers share one rule: blank or empty input becomes "--", and text is trimmed
 * and HTML-encoded, so markup shows as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Base;
using Velbetro.Shop.Base.Extensions;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class BaseExtensionsTests
    {
        [Fact]
        public void StringReplace_IgnoresCase_AndRejectsBadArguments()
        {
            Assert.Equal("a-b-c", StringExtensions.Replace("aXbxc", "x", "-", StringComparison.OrdinalIgnoreCase));
            // A null source throws ArgumentNullException, and an empty search string throws
            // ArgumentException.
            Assert.Throws<ArgumentNullException>(() => StringExtensions.Replace(null, "x", "-", StringComparison.Ordinal));
            Assert.Throws<ArgumentException>(() => StringExtensions.Replace("abc", "", "-", StringComparison.Ordinal));
        }

        [Fact]
        public void DisplayViewString_DashesBlank_TrimsAndEncodesMarkup()
        {
            Assert.Equal("--", " ".DisplayViewString());
            Assert.Equal("&lt;b&gt;", " <b> ".DisplayViewString());
        }

        [Fact]
        public void JoinViewString_JoinsOrDashesEmpty()
        {
            Assert.Equal("a,&lt;b&gt;", new List<string> { "a", "<b>" }.JoinViewString(","));
            Assert.Equal("--", new List<string>().JoinViewString(","));
        }

        [Fact]
        public void JoinViewString_GroupsByCount()
        {
            // With a group size of 2, the numbers 1 and 2 form one group, each number has a space
            // before it, and ";" comes only between groups, giving " 1 2; 3".
            Assert.Equal(" 1 2; 3", new List<int> { 1, 2, 3 }.JoinViewString(2, ";"));
        }

        [Fact]
        public void DistinctBy_KeepsFirstPerKey()
        {
            // The key is the first character, so "ab" and "ac" both have 'a' and only the first,
            // "ab", is kept, in the order of first appearance.
            var words = IEnumerableExtensions.DistinctBy(new[] { "ab", "ac", "b" }, w => w[0]);

            Assert.Equal(new[] { "ab", "b" }, words);
        }

        [Fact]
        public void HasData_IsFalseForNullOrEmpty()
        {
            Assert.True(new[] { 1 }.HasData());
            Assert.False(new int[0].HasData());
            Assert.False(((int[])null).HasData());
        }

        [Fact]
        public void EachDay_IncludesBothEnds()
        {
            // The start has a 15:00 time, yet the end day still appears; 2024 is a leap year, so
            // 29 February falls between.
            var days = new DateTime(2024, 2, 28, 15, 0, 0).EachDay(new DateTime(2024, 3, 1)).ToList();

            Assert.Equal(new[] { 28, 29, 1 }, days.Select(d => d.Day));
        }

        [Fact]
        public void ModuleJudge_TestsModuleFlags()
        {
            // The module flags are combined by bitwise OR into an int, and each Using method tests
            // only its own bit.
            int modules = (int)(UsingModuleEnum.Mall | UsingModuleEnum.Warehousing);

            Assert.True(ModuleJudgeExtention.UsingMall(modules));
            Assert.True(ModuleJudgeExtention.UsingWarehousing(modules));
            Assert.False(ModuleJudgeExtention.UsingWechat(modules));
            Assert.False(ModuleJudgeExtention.UsingTransportation(modules));
        }
    }
}
