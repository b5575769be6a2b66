/*
 * Tests the purchase-reward and point screens reached from the Me tab of the signed-in app.
 * OpenRewards serves the two reward tests: it navigates to the rewards and waits for both the
 * count info and a full list. Only then can later assertions compare list sizes with the counts.
 * The period checks use three values: the accumulation's start date, its cycle length in days and
 * the analysis window. The point test switches filter tabs and checks that every listed movement
 * matches the tab's credit type.
 */
using System;
using System.Linq;
using Velbetro.Shop.Mobile.ExchangeData.Filters;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.User.ExchangeData.Enums;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    [Collection(AppCollection.Name)]
    public class RewardTests
    {
        private readonly AppServer _server;

        public RewardTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Signs in and opens the purchase rewards from the centre; gives them once the underway ones and the counts are in.
        /// </summary>
        private static (TextScreen Screen, RewardViewModel Rewards) OpenRewards(AppServer server)
        {
            var screen = AppSession.Start(server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", MobileResources.CenterPage_MenuText_PurchaseReward);
            var rewards = AppSession.ShownViewModel<RewardViewModel>();
            // CountInfo and the list arrive separately, so the wait needs both: the info present
            // and the list grown to the total count.
            Assert.True(UiLoop.RunUntil(() => rewards.CountInfo != null && rewards.RewardCollection.Count == rewards.TotalRewardCount, AppSession.Timeout));
            return (screen, rewards);
        }

        [Fact]
        public void Rewards_ByStatus_ListAsManyAsTheirCount_UnderwayInTheirCurrentPeriod()
        {
            var (screen, rewards) = OpenRewards(_server);

            Assert.Equal(2, rewards.RewardCollection.Count);
            foreach (var reward in rewards.RewardCollection)
            {
                var start = reward.Analysis.AccumulationStartTime;
                // An underway period either is the first one, starting on the accumulation's start
                // date, or it contains today.
                Assert.True(start == reward.Accumulation.StartDate || (start <= DateTime.Today && DateTime.Today <= reward.Analysis.AccumulationEndTime));
                // Periods start a whole number of cycles after the start date. With a 30-day
                // cycle, a start 60 days in gives 60 % 30 = 0.
                Assert.Equal(0, (start - reward.Accumulation.StartDate).Days % reward.Accumulation.Cycle);
                // The end date is inclusive: a 30-day period starting on the 1st ends on the 30th,
                // which is start plus 29 days.
                Assert.Equal(start.AddDays(reward.Accumulation.Cycle - 1), reward.Analysis.AccumulationEndTime);
            }
            foreach (var status in new[] { "Finished", "Not reached" })
            {
                // Each status tab reloads the list. Requiring a total above zero keeps the wait
                // from passing on a list that is still empty.
                screen.Do("tap", $"[tap] {status}");
                Assert.True(UiLoop.RunUntil(() => rewards.RewardCollection.Count == rewards.TotalRewardCount && rewards.TotalRewardCount > 0, AppSession.Timeout));
                // The total label comes from the resource format filled with the count, so the
                // rendered screen must contain that exact text.
                Assert.Contains(string.Format(MobileResources.RewardPage_TotalCountLabelText, rewards.TotalRewardCount), screen.Execute("show"));
            }
        }

        [Fact]
        public void RewardDetail_OfAFinishedPeriod_ShowsItsRulesAndProgress_AndOpensTheGiftsOrder()
        {
            var (screen, rewards) = OpenRewards(_server);
            screen.Do("tap", "[tap] Finished");
            // The Finished tab has loaded once a reward carries the finished text.
            Assert.True(UiLoop.RunUntil(() => rewards.RewardCollection.Any(r => r.FinishText == MobileResources.AccumulationCustomerStatus_Finish), AppSession.Timeout));
            screen.Execute("show");
            // The row is found by the reward's name and its period date as the screen renders
            // them.
            screen.Do("tap", "[row] Hadiah Belanja Minuman | 09/11/2026");
            var detail = AppSession.ShownViewModel<RewardDetailViewModel>();
            // The detail loads its rules after it opens, and this reward has two of them.
            Assert.True(UiLoop.RunUntil(() => detail.Rules.Count == 2, AppSession.Timeout));

            Assert.Equal(130500m, detail.AnalysisInfo.AccumulationPrice);
            // The rules keep their order: the first target is reached, the second is not.
            Assert.Equal(new[] { MobileResources.RewardFinishTarget, MobileResources.RewardUnFinishTarget }, detail.Rules.Select(r => r.TargetFinishInfo));
            Assert.Contains("Aqua Air Mineral 600 ml Dus 24 botol x 1", detail.Rules[0].GiftsInfo);
            // A finished period shows the ended tip in place of the remaining days.
            Assert.Equal(MobileResources.RewardEnd, detail.AccumulationGiftRemainDaysTip);
            Assert.Contains("Teh Sariwangi Celup Kotak 25 kantong", screen.Execute("show"));
            // The gifts-order button opens the trade detail of the order that holds the gifts.
            screen.Do("tap", $"[button] {MobileResources.RewardDetailPage_ButtonText_GiftTrade}");
            var order = AppSession.ShownViewModel<TradeDetailViewModel>();
            Assert.True(UiLoop.RunUntil(() => order.Trade != null, AppSession.Timeout));
            Assert.Equal(5013, order.Trade.Trade.Id);
        }

        [Fact]
        public void Points_ShowTheOverview_AndTheMovementsOfTheFilter()
        {
            var screen = AppSession.Start(_server).SignIn();
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", $"[tap] {MobileResources.Points}");
            var points = AppSession.ShownViewModel<PointViewModel>();
            // Five movements make up the unfiltered list, with 1250 of 1600 points still
            // available.
            Assert.True(UiLoop.RunUntil(() => points.PointCollection.Count == 5 && !points.IsBusy, AppSession.Timeout));
            Assert.Equal((1250, 1600), (points.AvailablePoint, points.TotalPoint));

            // Each tuple pairs a tab label, the filter the view model should switch to and the
            // credit type every listed movement must have. Cost lists deductions and Award lists
            // rewards.
            foreach (var (tab, filter, type) in new[] { (MobileResources.PointFilterType_Cost, PointFilterType.Cost, ECreditType.Deduction), (MobileResources.PointFilterType_Award, PointFilterType.Award, ECreditType.Reward) })
            {
                screen.Do("tap", $"[tap] {tab}");
                // The list must also be non-empty, or Assert.All below would pass with nothing to
                // check.
                Assert.True(UiLoop.RunUntil(() => points.FilterType == filter && !points.IsBusy && points.PointCollection.Count > 0, AppSession.Timeout));
                Assert.All(points.PointCollection, p => Assert.Equal(type, p.Type));
            }
            // The last tab shown is Award, and its row reads title, date and time, then the signed
            // amount.
            Assert.Contains("Poin belanja November | 01/12/2026 07.30 | +250", screen.Execute("show"));
        }
    }
}
