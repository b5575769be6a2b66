using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户
    /// </summary>
    [JsonObject]
    public class RegisterTempalte
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总部客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司客户ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 自提点ID
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 考核区域ID
        /// </summary>
        [JsonProperty("block_id")]
        public long BlockId { get; set; }

        /// <summary>
        /// 自提点考核区域ID
        /// </summary>
        [JsonProperty("delivery_shop_block_id")]
        public long DeliveryShopBlockId { get; set; }

        /// <summary>
        /// 推荐业务员ID
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }

        /// <summary>
        /// 店铺类型ID
        /// </summary>
        [JsonProperty("shop_type_id")]
        public long ShopTypeId { get; set; }

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        [JsonProperty("uid")]
        public string Uid { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [JsonProperty("nick")]
        public string Nick { get; set; }

        /// <summary>
        /// 头像地址
        /// </summary>
        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [JsonProperty("sex")]
        public ESex Sex { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty("user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        [JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// 区/Kecamatan
        /// </summary>
        [JsonProperty("district")]
        public string District { get; set; }

        /// <summary>
        /// 村/Kelurahan
        /// </summary>
        [JsonProperty("village")]
        public string Village { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [JsonProperty("post_code")]
        public string PostCode { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// 街道/路
        /// </summary>
        [JsonProperty("street")]
        public string Street { get; set; }

        /// <summary>
        /// 客户分类
        /// </summary>
        [JsonProperty("customer_type")]
        public ECustomerType CustomerType { get; set; }

        /// <summary>
        /// 客户来源
        /// </summary>
        [JsonProperty("source_type")]
        public ECustomerSourceType SourceType { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        /// <summary>
        /// 客户状态
        /// </summary>
        [JsonProperty("status")]
        public ECustomerStatus Status { get; set; }

        /// <summary>
        /// 审核失败原因
        /// </summary>
        [JsonProperty("audit_fail_reason")]
        public string AuditFailReason { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 是否是下级
        /// </summary>
        [JsonProperty("is_sub")]
        public bool IsSub { get; set; }

        /// <summary>
        /// 相关图片
        /// </summary>
        [JsonProperty("imgs")]
        public string Imgs { get; set; }

        /// <summary>
        /// 营业执照图片
        /// </summary>
        [JsonProperty("business_license_imgs")]
        public string BusinessLicenseImgs { get; set; }

        /// <summary>
        /// 是否同意条款
        /// </summary>
        [JsonProperty("agree_terms_conditions")]
        public bool AgreeTermsConditions { get; set; }

    }
}
