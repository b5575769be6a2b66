using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class ContendOrderResult: ContendOrderTemplate
    {
        /// <summary>
        /// 订单批次号
        /// </summary>
        public string BatchNo { set; get; }

        /// <summary>
        /// 订单位置产品数量汇总
        /// </summary>
        public int ProductCount { set; get; }

        /// <summary>
        /// 订单配送数量
        /// </summary>
        public double DeliveryCount { set; get; }

        /// <summary>
        /// 客户总数
        /// </summary>
        public int CustomerCount { set; get; }

        /// <summary>
        /// 订单合计
        /// </summary>
        public decimal TotalPrice { set; get; }

        /// <summary>
        /// 配送费
        /// </summary>
        public decimal DeliveryFee { set; get; }

        /// <summary>
        /// 是否允许接单
        /// true=接管订单，false=查看已被抢订单
        /// </summary>
        public bool IsAllowContend { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { set; get; }

    }
}
