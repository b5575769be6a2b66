using System;
using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class ComplainQueryModel:PageSort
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
		/// 客户id
		/// </summary>
		public long CustomerId { get; set; }

		/// <summary>
		/// 配送人id
		/// </summary>
		public long DeliveryId { get; set; }

		/// <summary>
		/// 评价Id
		/// </summary>
		public long EvaluationId { get; set; }

		/// <summary>
		/// 投诉项目 ,,
		/// 使用,分割
		/// 对应枚举类 EComplaintItem
		/// </summary>
		public string Items { get; set; }

		/// <summary>
		/// 协调状态
		/// 对应枚举类 ECoordinateComplainProgress
		/// </summary>
		public ECoordinateComplainProgress CoordinateProgress { get; set; }

		/// <summary>
		/// 协调备注
		/// </summary>
		public string CoordinateMome { get; set; }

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
