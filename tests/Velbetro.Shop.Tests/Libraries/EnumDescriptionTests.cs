/*
 * Checks the enum description and select-list extensions of several libraries.
 * PassThroughLocalizer returns each key as its text, so the asserts compare against the Chinese
 * keys directly. The unknown values tested give an empty description or their number as text, and
 * the select lists give one item per value with the chosen one marked.
 */
using System.Linq;
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.Transportation.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.WX.ExchangeData.Enums;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class EnumDescriptionTests
    {
        private readonly PassThroughLocalizer _localizer = new PassThroughLocalizer();

        [Fact]
        public void Desc_LocalizesKnownValues_AndIsEmptyForUnknown()
        {
            Assert.Equal("首款", EPayOrderType.Advance.Desc(_localizer));
            // 9 has no description, so Desc returns an empty string.
            Assert.Equal("", ((EPayOrderType)9).Desc(_localizer));
            Assert.Equal("面包车", EVehicleType.Minibus.Desc(_localizer));
            Assert.Equal("积分查询", MsgType.CreditsCheck.GetDescription(_localizer));
        }

        [Fact]
        public void MarketGetSelectItems_GivesOneItemPerValue_SelectingTheGivenOne()
        {
            var items = EShopShelfTypeExtension.GetSelectItems(_localizer, EShopShelfType.PileHead);

            Assert.Equal(new[] { "货架", "堆头", "其它" }, items.Select(i => i.Text));
            // Each item's Value is the enum number as a string, and only PileHead, the value
            // passed in, is selected.
            Assert.Equal(new[] { "1", "2", "3" }, items.Select(i => i.Value));
            Assert.Equal(new[] { false, true, false }, items.Select(i => i.Selected));
        }

        [Fact]
        public void MarketMissionDetailLists_TaskListAddsSign()
        {
            Assert.DoesNotContain(EMarketMissionDetailType.Sign, EMarketMissionDetailTypeExtension.GetList());
            // The task list is the plain list with Sign added at its end, in the same order.
            Assert.Equal(EMarketMissionDetailTypeExtension.GetList().Append(EMarketMissionDetailType.Sign), EMarketMissionDetailTypeExtension.GetTaskList());
        }

        [Fact]
        public void WechatErrorCodeDescription_FallsBackToName()
        {
            Assert.Equal("取消授权", WechatErrorCode.UserCancel.GetDescription());
            // 5 is not a named member and has no description, so its ToString, the number, is
            // returned.
            Assert.Equal("5", ((WechatErrorCode)5).GetDescription());
        }

        [Fact]
        public void AgencyContactType_GivesApiCodeAndLabelDictionary()
        {
            Assert.Equal("LEGAL_PERSON", EAgencyContactType.LegalPerson.GetValue());
            // The dictionary maps each localized label to the enum number, so "其他" maps to 4.
            Assert.Equal(4, AgencyContactTypeExtensions.ToDictionary(_localizer)["其他"]);
        }

        [Fact]
        public void GetKdsOperationType_MapsRegistrationTo1_OtherSourcesTo2()
        {
            Assert.Equal(1, EIntegralSourceType.Registration.GetKdsOperationType());
            Assert.Equal(2, EIntegralSourceType.Buying.GetKdsOperationType());
            // Registration maps to 1 and another defined source to 2, while the value 0 gives 0.
            Assert.Equal(0, ((EIntegralSourceType)0).GetKdsOperationType());
        }

        [Fact]
        public void NoticeType_GivesParamCountAndWhetherToSend()
        {
            Assert.Equal(3, ENoticeType.DeliveryTrade.ParamCount());
            Assert.True(ENoticeType.ContendOrderTimeout.SendMsg());
            Assert.False(ENoticeType.TradeComplete.SendMsg());
        }

        [Fact]
        public void NoticeReceiverFormatDesc_PrefixesAgencyName()
        {
            // Agency-wide receivers get the agency name in brackets before their label; Individual
            // gets only its own label.
            Assert.Equal("[Toko A]所有门店", ENoticeReceiverType.AgencyAllShop.FormatDesc("Toko A", _localizer));
            Assert.Equal("个人", ENoticeReceiverType.Individual.FormatDesc("Toko A", _localizer));
        }

        [Fact]
        public void UserGetSelectItems_ListValues_AgencyMigrationLeavesOutShops()
        {
            Assert.Equal(new[] { "男", "女" }, ESexTypeExtension.GetSelectItems(_localizer).Take(2).Select(i => i.Text));
            Assert.Contains(EMigrationTypeEntension.GetSelectItems(_localizer), i => i.Value == "2");
            // Value 2 is in the full migration list but is left out of the agency list.
            Assert.DoesNotContain(EMigrationTypeEntension.GetAgencyMigrationItems(_localizer), i => i.Value == "2");
        }

        [Fact]
        public void MsgTypeGetValue_IsTheNumber()
        {
            Assert.Equal(103, MsgType.MsgLink.GetValue());
        }
    }
}
