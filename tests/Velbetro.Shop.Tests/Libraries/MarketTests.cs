/*
 * Deserializes a one-entry JSON permission list with Newtonsoft.Json and checks that the
 * mission_name and mch_name keys come through as MissionName and MchName.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Results;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class MarketTests
    {
        [Fact]
        public void MissionDownload_ReadsThePermissionsMissionAndMerchantNames()
        {
            var download = JsonConvert.DeserializeObject<MarketMissionDownloadResult>(
                "{\"permission_list\":[{\"mission_id\":3,\"shop_name\":\"Toko Sinar Jaya\",\"mission_name\":\"Cek display\",\"mch_name\":\"Minimarket\"}]}");

            // Assert.Single fails unless the list holds exactly one entry, and returns that entry
            // for the name checks.
            var permission = Assert.Single(download.PermissionList);
            Assert.Equal("Cek display", permission.MissionName);
            Assert.Equal("Minimarket", permission.MchName);
        }
    }
}
