/*
 * Carries one batch of product changes for a shop, with its header fields and a list of detail
 * parameters.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ProductRecordUpdateModel
    {
        /// <summary>
        /// Creates the detail list up front, so callers can add entries without a null check. It
        /// stays non-null unless a caller assigns null through the setter.
        /// </summary>
        public ProductRecordUpdateModel()
        {
            ProductRecordDetailParameters = new List<ProductRecordDetailParameter>();
        }

        /// <summary>
        /// 门店Id
        /// </summary>
        public long ShopId { get; set; }

        /// <summary>
        /// 记录类型 1-自有产品变动，2-竞品产品变动
        /// </summary>
        public EProductRecordType ProductRecordType { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string CreateMan { get; set; }

        /// <summary>
        /// 产品变动明细
        /// </summary>
        public List<ProductRecordDetailParameter> ProductRecordDetailParameters { get; set; }

        /// <summary>
        /// 调研Id
        /// </summary>
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 产品记录的创建的时间，用作主要变更的判断条件
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 陈列对应的货架Id
        /// </summary>
        public long ShelfId { get; set; }

    }
}
