using System;
using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class VehicleQuery : PageSort
    {
        /// <summary>
		/// 代理商ID
		/// </summary>
		public long AgencyId { get; set; }

		/// <summary>
		/// 注册Id
		/// </summary>
		public long RegisterId { get; set; }

		/// <summary>
		/// 客户id
		/// </summary>
		public long CustomerId { get; set; }

		/// <summary>
		/// 车牌号
		/// </summary>
		public string LicensePlate { get; set; }

		/// <summary>
		/// 车辆品牌
		/// </summary>
		public string Brand { get; set; }

		/// <summary>
		/// 所属人类型
		/// </summary>
		public EVehicleOwner Owner { get; set; }

		/// <summary>
		/// 车辆类型 1三轮车 2面包车
		/// </summary>
		public EVehicleType VehicleType { get; set; }

		/// <summary>
		/// 行驶证发证日期开始
		/// </summary>
		public DateTime RegisterStartDate { get; set; }

		/// <summary>
		/// 行驶证发证日期结束
		/// </summary>
		public DateTime RegisterEndDate { get; set; }

		/// <summary>
		/// 运输状态;0无人使用;1有人使用
		/// </summary>
		public EVehicleTransportStatus TransportationStatus { get; set; }

        /// <summary>
        /// 车辆审核状态 0待审核 1审核通过 2审核失败
        /// 使用 ECertificateAuditStatus
        /// </summary>
        public ECertificateAuditStatus AuditStatus { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string AuditFailReason { get; set; }
    }
}
