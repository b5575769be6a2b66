/*
 * One upload batch from the mobile client, keyed by SequenceId. It carries lists of questionnaire
 * fills, shop and duty scheduling data, display checks, mission records, customer data, notice
 * logs, signings, shop updates, collects and product record updates.
 */
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.Mobile.ExchangeData.Market
{
    public class UploadDataParameter
    {
        /// <summary>
        /// The only scalar field; every other member is a list that stays null when it is not sent.
        /// </summary>
        public string SequenceId { get; set; }

        public List<QuestionnaireFillRecordParameter> QuestionnaireFillRecords { get; set; }

        public List<ShopStoreInfoData> ShopStoreInfoDatas { get; set; }

        public List<DutySchedulingInfoData> DutySchedulingInfoDatas { get; set; }

        public List<MarketCheckDisplayParameter> MarketCheckDisplayData { get; set; }

        public List<MarketMissionRecordParameter> MarketMissionRecordData { get; set; }

        public List<CustomerBaseInfo> CustomerBases { get; set; }

        public List<CustomerExtendInfo> CustomerExtends { get; set; }

        public List<NoticeLogInfo> NoticeLogs { get; set; }

        public List<SigningParameter> Signings { get; set; }
        
        public List<UpdateShopRecordParameter> UpdateShopRecords { get; set; }

        public List<ShopCollectParameter> ShopCollects { get; set; }

        public List<ProductRecordUpdateModel> ProductRecordUpdateData { get; set; }
    }
}
