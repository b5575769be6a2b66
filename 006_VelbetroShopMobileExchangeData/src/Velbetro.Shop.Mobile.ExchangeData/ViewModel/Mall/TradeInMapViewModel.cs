using System;
using Velbetro.Shop.Transportation.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall
{
    public class TradeInMapViewModel
    {
        /// <summary>
        /// 配送站名称
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double WarehouseLng { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double WarehouseLat { get; set; }

        /// <summary>
        /// 配送员经度
        /// </summary>
        public double DriverLng { get; set; }

        /// <summary>
        /// 配送员纬度
        /// </summary>
        public double DriverLat { get; set; }

        /// <summary>
        /// 客户经度
        /// </summary>
        public double CustomerLng { get; set; }

        /// <summary>
        /// 客户纬度
        /// </summary>
        public double CustomerLat { get; set; }

        /// <summary>
        /// 配送员姓名
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// 配送员电话
        /// </summary>
        public string DriverMobile { get; set; }

        /// <summary>
        /// 送达目的地
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 送达地址
        /// </summary>
        public string ShopAddress { get; set; }

        /// <summary>
        /// 送达电话
        /// </summary>
        public string ShopMobile { get; set; }

        /// <summary>
        /// 预计到达时间
        /// </summary>
        public DateTime EstimatedTimeOfArrival { get; set; }

        /// <summary>
        /// 订单信息
        /// </summary>
        public TransportationOrderResult Order { get; set; }
    }
}
