/*
 * Signing record from the template with staff and shop names plus separate check-in and check-out
 * image maps. Each map is keyed by a long id, so one id holds only one string, and both maps are
 * null until set.
 */
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class SigningResult : SigningTemplate
    {
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string Staff { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string Shop { get; set; }

        /// <summary>
        /// 签到图片列表
        /// </summary>
        public Dictionary<long, string> CheckInImgUrls { get; set; }

        /// <summary>
        /// 签离图片列表
        /// </summary>
        public Dictionary<long, string> CheckOutImgUrls { get; set; }
    }
}
