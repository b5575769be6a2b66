/*
 * Carries a WeChat call result as plain properties: an error code and message plus fields for
 * payment and authorization replies.
 */
namespace Velbetro.Shop.MobileApp.Data.Models
{
    public class WechatApiResp
    {
        /// <summary>
        /// ErrCode defaults to OK, which is zero, so a response whose code is never filled in reads
        /// as success.
        /// </summary>
        public WechatErrorCode ErrCode { get; set; }
        public string ErrStr { get; set; }
        public string Transaction { get; set; }
        public string OpenId { get; set; }
        public string PrepayId { get; set; }
        public string ReturnKey { get; set; }
        public string ExtData { get; set; }
        public string Code { get; set; }
        public string State { get; set; }
        public string Url { get; set; }
        public string Lang { get; set; }
        public string Country { get; set; }
    }
}
