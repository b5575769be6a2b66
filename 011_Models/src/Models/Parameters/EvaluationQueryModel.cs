using System;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class EvaluationQueryModel : PageSort
    {
        /// <summary>
        /// Head company id
        /// </summary>
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        /// <summary>
		/// 代理商ID
		/// </summary>
		public long AgencyId { get; set; }

		/// <summary>
		/// 订单ID
		/// </summary>
		public long TradeId { get; set; }

		/// <summary>
		/// 客户id
		/// </summary>
		public long CustomerId { get; set; }

		/// <summary>
		/// 配送人id
		/// </summary>
		public long DeliveryId { get; set; }

		/// <summary>
		/// 客服评分 
		/// 客服评价可以设置 最高分 50分
		/// 最低分为10分
		/// 客服评价不可为0分，详见需求评价-客服评价评分规则
		/// </summary>
		public int MinScore { get; set; }

		public int MaxScore { get; set; }

		/// <summary>
		/// 自定义评价描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		public string Remark { get; set; }

		/// <summary>
		/// 创建开始时间
		/// </summary>
		public DateTime CreateStartTime { get; set; }

		/// <summary>
		/// 创建结束时间
		/// </summary>
		public DateTime CreateEndTime { get; set; }
    }
}
