using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using ValleLia.Mobile.Forms;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 优惠券列表信息.
    /// </summary>
    public class VoucherViewInfo : ExtendedBindableObject
    {
        private bool isHasAward;
        private bool isChecked;
        private bool isNoneVoucher;

        /// <summary>
        /// Gets or sets the identifier.
        /// 领取ID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the voucher identifier.
        /// 优惠券ID.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("voucher_id")]
        public long VoucherId { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// 优惠金额.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value")]
        public decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the award status.
        /// 优惠券状态.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("award_status")]
        public EVoucherAwardStatus? AwardStatus { get; set; }

        /// <summary>
        /// Gets or sets the usage start.
        /// 开始时间.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_start")]
        public DateTime UsageStart { get; set; }

        /// <summary>
        /// Gets or sets the usage end.
        /// 结束时间.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_end")]
        public DateTime UsageEnd { get; set; }

        [Newtonsoft.Json.JsonProperty("voucher_type_limited")]
        public VoucherTypeLimited VoucherTypeLimited { get; set; }

        /// <summary>
        /// 优惠券是否是后台分配的.
        /// </summary>
        public bool IsHasAward
        {
            get { return isHasAward; }
            set { SetProperty(ref isHasAward, value); }
        }

        /// <summary>
        /// 优惠券和限制金额的差额.
        /// </summary>
        public decimal DifferAmount { get; set; }

        /// <summary>
        /// 是否满足优惠券的限制金额.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_has_meet_amount")]
        public bool IsHasMeetAmount { get; set; }

        /// <summary>
        /// 是否被勾选.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set { SetProperty(ref isChecked, value); }
        }

        /// <summary>
        /// 是否为不使用优惠券的项.
        /// </summary>
        public bool IsNoneVoucher
        {
            get { return isNoneVoucher; }
            set { SetProperty(ref isNoneVoucher, value); }
        }

        /// <summary>
        /// Gets or sets the name of the voucher type.
        /// 优惠卷名称.
        /// </summary>
        /// <value>
        /// The name of the voucher type.
        /// </value>
        [Newtonsoft.Json.JsonProperty("voucher_type_name")]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// Gets or sets the apply for.
        /// 适用客户.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("apply_for")]
        public string ApplyFor { get; set; }

        /// <summary>
        /// Gets or sets the condition.
        /// 使用限制.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("condition")]
        public string Condition { get; set; }
    }

}
