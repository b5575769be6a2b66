namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 优惠券页面数据.
    /// </summary>
    public class VoucherPageData
    {
        /// <summary>
        /// Gets or sets the award identifier.
        /// 领取ID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("award_id")]
        public long AwardId { get; set; }

        /// <summary>
        /// Gets or sets the voucher identifier.
        /// 优惠券ID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("voucher_id")]
        public long VoucherId { get; set; }

        /// <summary>
        /// Gets or sets the page title.
        /// 页面标题.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("page_title")]
        public string PageTitle { get; set; }
    }
}
