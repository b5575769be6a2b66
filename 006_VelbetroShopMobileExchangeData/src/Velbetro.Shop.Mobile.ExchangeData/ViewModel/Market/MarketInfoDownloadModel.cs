using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Market
{
    public class MarketInfoDownloadModel
    {
        /// <summary>
        /// 下载问卷模型
        /// </summary>
        public List<QuestionnaireResult> Questionnaires { get; set; }

        /// <summary>
        /// 下载问卷问题模型
        /// </summary>
        public List<QuestionnaireProblemResult> QuestionnaireProblems { get; set; }

        /// <summary>
        /// 下载问卷问题选项模型
        /// </summary>
        public List<QuestionnaireOptionResult> QuestionnaireOptions { get; set; }

        /// <summary>
        /// 填写记录模型
        /// </summary>
        public List<QuestionnaireFillRecordResult> FillRecords { get; set; }

        /// <summary>
        ///填写记录选项模型
        /// </summary>
        public List<QuestionnaireFillOptionResult> FillOptions { get; set; }

        /// <summary>
        /// 陈列检查模型
        /// </summary>
        public List<MarketCheckDisplayResult> DisplayList { get; set; }

        /// <summary>
        /// 区域任务
        /// </summary>
        public List<MarketMissionResult> MissionList { get; set; }

        /// <summary>
        /// 区域任务详情
        /// </summary>
        public List<MarketMissionDetailResult> MissionDetailList { get; set; }

        /// <summary>
        /// 店员工任务下载 
        /// </summary>
        public List<MarketMissionPermissionResult> PermissionList { get; set; }

        /// <summary>
        /// 店任务记录
        /// </summary>
        public List<MarketMissionRecordResult> MissionRecordList { get; set; }

        /// <summary>
        /// 店任务记录详情
        /// </summary>
        public List<MarketMissionDetailRecordResult> MissionDetailRecordList { get; set; }

        /// <summary>
        /// 历史任务穿透
        /// </summary>
        public List<MarketMissionAnalysisHistoryResult> HistoryList { get; set; }

        /// <summary>
        /// 任务执行情况
        /// </summary>
        public List<MarketMissionExecuteCountResult> ExecuteList { get; set; }

        /// <summary>
        /// 下载门店信息下载
        /// </summary>
        public List<MarketShopStoreResult> ShopStoreList { get; set; }

        /// <summary>
        /// 下载门店信息明细
        /// </summary>
        public List<MarketShopStoreDetailResult> ShopStoreDetailList { get; set; }

        /// <summary>
        /// 下载值班排期下载
        /// </summary>
        public List<MarketDutySchedulingResult> DutySchedulingList { get; set; }

        /// <summary>
        /// 下载品项记录下载
        /// </summary>
        public List<ProductRecordDownloadResult> ProductRecordDownloadResults { get; set; }
    }
}
