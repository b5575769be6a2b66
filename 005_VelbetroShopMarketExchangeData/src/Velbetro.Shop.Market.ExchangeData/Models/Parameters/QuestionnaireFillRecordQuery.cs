using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 问卷填写记录
    /// </summary>
    public class QuestionnaireFillRecordQuery :PageSort
    {
        public long HeadCId { get; set; }

        /// <summary>
        /// 任务明细表Id
        /// </summary>
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 问卷Id
        /// </summary>
        public long QuestionnaireId { get; set; }

        public long MchId { get; set; }

        public long ShopId { get; set; }

        /// <summary>
        /// 时间开始
        /// </summary>
        public System.DateTime TimeB { get; set; }

        /// <summary>
        /// 时间结束
        /// </summary>
        public System.DateTime TimeE { get; set; }
    }
}
