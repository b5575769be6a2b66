using System;
using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class TransportationOrderQuery:PageSort
    {
        /// <summary>
        /// <see cref="HeadCId"/>
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// <see cref="AgencyId"/>
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// <see cref="DeliveryShopId"/>
        /// </summary>
        public long? DeliveryShopId { get; set; }
        public long WarehouseId { get; set; }
        /// <summary>
        /// <see cref="DeliveryManId"/>
        /// </summary>
        public long DeliveryManId { get; set; }
        /// <summary>
        /// <see cref="VehicleId"/>
        /// </summary>
        public long VehicleId { get; set; }

        /// <summary>
		/// 运单状态
		/// (1)待调度, (2)配送中, (3)完成, (4)异常中, (5)已关闭【当完结后由系统计算得出】
		/// </summary>
		public ETransportationOrderStatus Status { get; set; } = ETransportationOrderStatus.Init;

		/// <summary>
		/// 运单批次号
		/// </summary>
		public string BatchNo { get; set; }
        /// <summary>
        /// 大订单ID,以逗号分割 例如1001,1002 
        /// </summary>
        public string OuterOrderIds { get; set; }

        /// <summary>
        /// 配送单ID集合,以半角逗号分割
        /// </summary>
        public string TradeIds { get; set; }

		/// <summary>
		/// 指派人
		/// </summary>
		public string Creator { get; set; }
        /// <summary>
        /// 配送开始时间
        /// </summary>
        public DateTime DeliveryStartTime { get; set; }

        /// <summary>
        /// 配送结束时间
        /// </summary>
        public DateTime DeliveryEndTime { get; set; }
        /// <summary>
        /// 完成时间开始
        /// </summary>
        public DateTime FinishStartTime { get; set; }

        /// <summary>
        /// 完成时间结束
        /// </summary>
        public DateTime FinishEndTime { get; set; }

        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }
		/// <summary>
        /// 创建结束时间
        /// </summary>
		public DateTime CreateEndTime { get; set; }

        /// <summary>
		/// 结算开始时间
		/// </summary>
		public DateTime SettleStartTime { get; set; }
		/// <summary>
        /// 结算结束时间
        /// </summary>
		public DateTime SettleEndTime { get; set; }
        /// <summary>
        /// 配送开始日期
        /// </summary>
        public DateTime DeliveryStartDate { get; set; }
        /// <summary>
        /// 配送结束日期
        /// </summary>
        public DateTime DeliveryEndDate { get; set; }
        /// <summary>
        /// 结算人
        /// </summary>
        public string SettleMan { get; set; }
        /// <summary>
        /// 是否获取备注
        /// </summary>
        public bool GetRemark { get; set; }
        /// <summary>
        /// 是否获取结算
        /// </summary>
        public bool GetSettle { get; set; }
        /// <summary>
        /// 是否读取路线
        /// </summary>
        public bool GetPath { get; set; }
        /// <summary>
        /// 获取未完成的
        /// </summary>
        public bool GetUnComplete { get; set; }
        /// <summary>
        /// 打印状态
        /// <seealso cref="TransferPrintStatus"/>
        /// </summary>
        public TransferPrintStatus PrintStatus { get; set; }
        /// <summary>
        /// 抢单状态
        /// <see cref="EContendOrderStatus"/>
        /// </summary>
        public EContendOrderStatus ContendStatus { get; set; }
        /// <summary>
        /// bosnet 上传状态
        /// <see cref="EBosnetStatus"/>
        /// </summary>
        public EBosnetStatus BosnetStatus { get; set; }
    }
}
