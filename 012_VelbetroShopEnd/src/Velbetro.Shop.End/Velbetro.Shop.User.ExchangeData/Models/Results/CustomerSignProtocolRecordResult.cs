/*
 * Protocol signing record: CustomerSignProtocolRecordTemplate plus a picture URL string.
 */
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 顾客签署协议记录返回数据
    /// </summary>
    public class CustomerSignProtocolRecordResult : CustomerSignProtocolRecordTemplate
    {
        public string PictureUrl { get; set; }
    }
}
