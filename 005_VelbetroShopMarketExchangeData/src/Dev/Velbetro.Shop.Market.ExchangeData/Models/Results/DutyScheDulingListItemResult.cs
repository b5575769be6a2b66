/*
 * Groups duty-scheduling records under one shop: the outer object carries market and shop identity
 * plus the shop address, and its detail list holds one entry per record with id, duration, date,
 * integer status and order number. Callers fill the outer fields and then append detail entries to
 * the list.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 值班调度记录绑定列表 
    /// </summary>
    public class DutyScheDulingListItemResult
    {
        /// <summary>
        /// 市场ID
        /// </summary>
        public long MchId { get; set; }
        /// <summary>
        /// 市场名称
        /// </summary>
        public string MchName { get; set; }
        /// <summary>
        /// 商店ID
        /// </summary>
        public long ShopId { get; set; }
        /// <summary>
        /// 商超名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 商超地址
        /// </summary>
        public string Address { get; set; }
        public List<DutyScheDulingListItemDetailResult> ItemDetails { get; set; }
        public DutyScheDulingListItemResult()
        {
            // The list starts empty, so a new result can take detail entries with Add straight
            // away, and a shop with no records shows an empty list rather than null.
            ItemDetails = new List<DutyScheDulingListItemDetailResult>();
        }
    }
    /// <summary>
    /// 值班调度记录绑定列表明细
    /// </summary>
    public class DutyScheDulingListItemDetailResult
    {
        public long Id { get; set; }
        public int Duration { get; set; }
        public DateTime Date { get; set; }
        public int Status { get; set; }
        public int OrderNum { get; set; }

    }
}
