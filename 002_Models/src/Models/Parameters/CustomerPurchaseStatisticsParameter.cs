using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class CustomerPurchaseStatisticsParameter
    {
        /// <summary>
        /// 公司Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 商品总价
        /// </summary>
        public decimal TotalProductPrice { get; set; }

        /// <summary>
        /// 总出货量
        /// </summary>
        public int TotalProduceCount { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}
