/*
 * Options for loading SKUs by id. The base holds the delivery shop, the channel and the load
 * flags. The derived query requires a non-empty id list.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class BaseSkuInfoSelectQuery
    {
        public long DeliveryShopId { get; set; }

        public long ChannelId { get; set; }

        public bool IsNeedUnit { get; set; }

        public bool IsNeedSpecifications { get; set; }
    }

    public class SkuInfoSelectQuery : BaseSkuInfoSelectQuery
    {
        public List<long>   SkuIds { get; set; }

        public SkuInfoSelectQuery(List<long> skuIds)
        {
            // A null list fails with ArgumentNullException and an empty one with ArgumentException
            // whose message is the parameter name, so no instance is constructed with zero ids.
            if(skuIds == null)
            {
                throw new ArgumentNullException(nameof(skuIds));
            }

            if(skuIds.Count == 0)
            {
                throw new ArgumentException(nameof(skuIds));
            }

            this.SkuIds = skuIds;
        }
    }
}
