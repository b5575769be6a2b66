namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 指定顾客使用的购物信息
    /// </summary>
    public class CustomerBuyInfo
    {
        /// <summary>
        /// 顾客基础信息
        /// </summary>
        public CustomerBaseResult CustomerBaseResult { get; set; }

        /// <summary>
        /// 授信比例
        /// </summary>
        public double CreditRatio { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal FreightCharge { get; set; }
        /// <summary>
        /// 达到指定价格免运费
        /// </summary>
        public decimal FreeFreightChargePrice { get; set; }
        /// <summary>
        /// 达到指定数量免运费
        /// </summary>
        public int FreeFreightChargeCount { get; set; }
    }
}
