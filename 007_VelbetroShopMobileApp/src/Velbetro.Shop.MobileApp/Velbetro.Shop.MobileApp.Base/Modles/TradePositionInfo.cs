using System.Collections.Generic;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 交易的位置信息.
    /// </summary>
    public class TradePositionInfo
    {
        /// <summary>
        /// Gets or sets the markers.
        /// </summary>
        public List<MarkerInfo> Markers { get; set; }

        /// <summary>
        /// Gets or sets the almost arrived time tip.
        /// 几点到达提示.
        /// </summary>
        public string AlmostArrivedTimeTip { get; set; }

        /// <summary>
        /// 送货师傅信息的文字提示.
        /// </summary>
        public string DriverInfoTip => MobileResources.DriverInfo;

        /// <summary>
        /// Gets or sets 送货师傅姓名提示.
        /// </summary>
        public string DriverNameTip { get; set; }

        /// <summary>
        /// Gets or sets 送货师傅电话提示.
        /// </summary>
        public string DriverPhoneTip { get; set; }

        /// <summary>
        /// 送货门店信息的文字提示.
        /// </summary>
        public string ShopInfoTip => MobileResources.ShopInfo;

        /// <summary>
        /// Gets or sets 送货门店门店名提示.
        /// </summary>
        public string ShopNameTip { get; set; }

        /// <summary>
        /// Gets or sets 送货门店门店地址提示.
        /// </summary>
        public string ShopAddressTip { get; set; }

        /// <summary>
        /// Gets or sets 送货门店门店电话提示.
        /// </summary>
        public string ShopPhoneTip { get; set; }
    }
}
