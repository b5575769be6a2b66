/*
 * Checks the helpers that write an amount as counts of named units, build select items from unit
 * names, and load state and region data by code.
 */
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Base.Helpers;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class BaseHelperTests
    {
        private static readonly Dictionary<string, int> Units = new Dictionary<string, int> { { "pcs", 1 }, { "box", 12 } };

        [Fact]
        public void GetFullUnitAmount_SplitsIntoLargestUnitsFirst()
        {
            // 25 pieces with a 12-piece box: two boxes take 24 and leave 1 pcs; with the flag set,
            // each count is wrapped in <b> tags.
            Assert.Equal("2box1pcs", WareUnitHelper.GetFullUnitAmount(Units, 25));
            Assert.Equal("<b>2</b>box<b>1</b>pcs", WareUnitHelper.GetFullUnitAmount(Units, 25, true));
        }

        [Fact]
        public void GetFullUnitAmount_BelowEveryUnit_GivesAFraction_WithoutUnits_GivesTheNumber()
        {
            // 6 is below the only unit of 12, so it is shown as 0.5 box, formatted in the current
            // culture; with no units the bare number is returned.
            Assert.Equal($"{0.5m}box", WareUnitHelper.GetFullUnitAmount(new Dictionary<string, int> { { "box", 12 } }, 6));
            Assert.Equal("7", WareUnitHelper.GetFullUnitAmount(new Dictionary<string, int>(), 7));
        }

        [Fact]
        public void GetUnitSelectItems_SortsByIdDescending_AndMarksSelected()
        {
            var items = WareUnitHelper.GetUnitSelectItems(new Dictionary<long, string> { { 1, "pcs" }, { 2, "box" } }, 1);

            Assert.Equal(new[] { "box", "pcs" }, items.Select(i => i.Text));
            Assert.Equal(new[] { false, true }, items.Select(i => i.Selected));
        }

        [Fact]
        public void StateHelper_LoadsEachStateFileByLowerCaseCode()
        {
            // States are keyed by a lower-case code, and the keys hold no "states.id" entry.
            var jakarta = StateHelper.States["jk"];

            Assert.Equal("DKI Jakarta", jakarta.Name);
            Assert.Contains(jakarta.Regions, r => r.Name == "Jakarta Pusat");
            Assert.DoesNotContain("states.id", StateHelper.States.Keys);
        }

        [Fact]
        public void GetLocalizeRegions_FallsBackToIndonesian_OrGivesNone()
        {
            var regions = CustomerRegionHelper.GetLocalizeRegions("xx");

            Assert.Equal("id", regions.Key);
            Assert.Contains(regions.Value, r => r.Type == 1 && r.Name == "Bali");
            // An unknown language falls back to the "id" regions, unless the second argument is
            // false, which gives an empty list.
            Assert.Empty(CustomerRegionHelper.GetLocalizeRegions("yy", false).Value);
        }
    }
}
