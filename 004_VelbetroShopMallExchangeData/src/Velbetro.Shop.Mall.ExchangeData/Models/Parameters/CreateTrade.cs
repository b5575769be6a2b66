/*
 * Input for creating a trade: the trade header, the person changing it, the freight rules and one
 * line per bought SKU. Freight charge, free-freight price and free-freight count are plain values
 * with no checks here.
 */
using System.Collections.Generic;
using Velbetro.Shop.Base.Models;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    ///     创建交易的目标模型
    /// </summary>
    public class CreateTrade : IModuleParameter
    {
        /// <summary>
        /// Creating both members up front means a new object always has a header and a line list to
        /// fill, though the setters can still replace them with null.
        /// </summary>
        public CreateTrade()
        {
            this.Trade = new TradeParameter();
            this.CreateTradeDetail = new List<CreateTradeDetail>();
        }

        public TradeParameter Trade { get; set; }

        public string ChangeTradeMan { get; set; }

        /// <summary>
        /// 运费
        /// </summary>
        public decimal FreightCharge { get; set; }

        /// <summary>
        /// 免运费最低价格价格
        /// </summary>
        public decimal FreeFreightChargePrice { get; set; }

        /// <summary>
        /// 免运费最低商品SKU数量
        /// </summary>
        public int FreeFreightChargeCount { get; set; }

        /// <summary>
        /// 交易详细
        /// </summary>
        public List<CreateTradeDetail> CreateTradeDetail { get; set; }

        /// <summary>
        ///     使用的模块
        /// </summary>
        public int UsingModules { get; set; }
    }

    /// <summary>
    /// One purchased line made of product, SKU and quantity; nothing here checks that BuyCount is
    /// positive.
    /// </summary>
    public class CreateTradeDetail
    {
        public long ProductId { get; set; }
        public long SkuId { get; set; }
        public int BuyCount { get; set; }
    }
}
