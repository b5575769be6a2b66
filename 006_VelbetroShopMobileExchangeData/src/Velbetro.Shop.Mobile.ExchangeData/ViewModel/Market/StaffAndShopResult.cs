/*
 * Aggregates staff–shop relations, customer base and extend data, team members, shop collects,
 * notice records and logs, signings and shelf displays into one response, mixing Market and User
 * result models.
 */
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Results;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Market
{
    public class StaffAndShopResult
    { 
        /// <summary>
        /// Each list has no initializer and stays null unless the producer fills it.
        /// </summary>
        public List<MchShopRelationResult> Relations { get; set; }

        public List<CustomerBaseResult> CustomerBases { get; set; }

        public List<CustomerExtendResult> CustomerExtends { get; set; }

        public List<CompanyStaffResult> TeamMembers { get; set; }

        public List<ShopCollectResult> Collects { get; set; }

        public List<NoticeRecordResult> NoticeRecords { get; set; }

        public List<NoticeLogResult> NoticeLogs { get; set; }

        public List<SigningResult> Signings { get; set; }

        /// <summary>
        /// 陈列
        /// </summary>
        public List<ShopShelfResult> ShopShelfs { get; set; }
    }
}
