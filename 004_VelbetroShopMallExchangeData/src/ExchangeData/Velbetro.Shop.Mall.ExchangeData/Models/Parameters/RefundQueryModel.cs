using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class RefundQueryModel : PageSort
    {
        /// <summary>
        /// 代理ID
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分拨ID
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 渠道ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 顾客ID
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 渠道ID
        /// 通过购物单ID关联的订单专享的渠道ID查询
        /// </summary>
        public long ChannelId { get; set; }
        /// <summary>
        /// 购物单ID
        /// </summary>
        public long TradeId { get; set; }
        /// <summary>
        /// 退款类型 1：退款，2：退货退款
        /// </summary>
        public ERefundType Type { get; set; }

        /// <summary>
        /// 退款原因
        /// </summary>
        public string RefundReason { get; set; }
        /// <summary>
        /// 状态 0：退款申请中 1：退款成功，2：拒绝申请，3：撤销申请
        /// </summary>
        public ERefundStatus Status { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }
        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime CreateEndTime { get; set; }
        /// <summary>
        /// 是否返回购物单扩展信息
        /// </summary>
        public bool GetTradePriceInfo { get; set; }
    }
}
