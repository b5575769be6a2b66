using Velbetro.Shop.User.ExchangeData.Enums;
using System;
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户查询模型
    /// </summary>
    public class CustomerQueryModel : PageSort
    {
        ///<inheritdoc> CustomerId</ inheritdoc>
        public long CustomerId { get; set; }

        ///<inheritdoc> HeadCId</ inheritdoc>
        public long HeadCId { get; set; }

        ///<inheritdoc> BranchCId</ inheritdoc>
        public long BranchCId { get; set; }

        ///<inheritdoc> AgencyId</ inheritdoc>
        public long AgencyId { get; set; }

        /// <summary>
        /// 代理商名称
        /// </summary>
        public string AgencyName { set; get; }

        ///<inheritdoc> DeliveryShopId</ inheritdoc>
        public long DeliveryShopId { get; set; }

        ///<inheritdoc> ChannelId</ inheritdoc>
        public long ChannelId { get; set; }
        ///<inheritdoc> BlockId</ inheritdoc>
        public long BlockId { get; set; }
        /// <summary>
        /// 业务员ID
        /// </summary>
        public long SalesmanId { set; get; }
        ///<inheritdoc> ShopTypeId</ inheritdoc>
        public long ShopTypeId { get; set; }

        ///<inheritdoc> Nick</ inheritdoc>
        public string Nick { get; set; }

        ///<inheritdoc> Sex</ inheritdoc>
        public ESex Sex { get; set; }

        ///<inheritdoc> Name</ inheritdoc>
        public string Name { get; set; }
        ///<inheritdoc> Mobile</ inheritdoc>
        public string Mobile { get; set; }

        /// <summary>
        /// 客户状态
        /// </summary>
        public ECustomerStatus Status { set; get; }

        /// <summary>
        /// 省
        /// </summary>
        public string Province { set; get; }

        /// <summary>
        /// 市
        /// </summary>
        public string City { set; get; }

        /// <summary>
        /// 区
        /// </summary>
        public string District { set; get; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public ECustomerType CustomerType { get; set; }

        /// <inheritdoc> CreditPeriodId</ inheritdoc>
        public long CreditPeriodId { get; set; } = -1;

        /// <inheritdoc> MinTotalCost</ inheritdoc>
        public decimal MinTotalCost { get; set; }

        /// <inheritdoc> MaxTotalCost</ inheritdoc>
        public decimal MaxTotalCost { get; set; }

        /// <inheritdoc> RegisterStartTime</ inheritdoc>
        public DateTime RegisterStartTime { get; set; }

        /// <inheritdoc> RegisterEndTime</ inheritdoc>
        public DateTime RegisterEndTime { get; set; }

        /// <inheritdoc> AuditStartTime</ inheritdoc> 
        public DateTime AuditStartTime { get; set; }

        /// <inheritdoc> AuditEndTime</ inheritdoc>
        public DateTime AuditEndTime { get; set; }

        /// <inheritdoc> CloseStartTime</ inheritdoc>
        public DateTime CloseStartTime { get; set; }

        /// <inheritdoc> CloseEndTime</ inheritdoc>
        public DateTime CloseEndTime { get; set; }

        /// <inheritdoc> CloseReason</ inheritdoc>
        public string CloseReason { get; set; }

        /// <inheritdoc> Remark</ inheritdoc>
        public string Remark { get; set; }

        /// <inheritdoc> IsSub</ inheritdoc>
        public ESubscribeStatus IsSub { get; set; }

        /// <inheritdoc> HasReason</ inheritdoc>
        public EHasType HasReason { get; set; }

        /// <inheritdoc> HasLocation</ inheritdoc>
        public EHasType HasLocation { get; set; }
        /// <summary>
        /// 客户 录入=0/注册=1
        /// </summary>
        public ECustomerSourceType  CustomerSourceType{ get; set; }
        /// <summary>
        /// 要求返回渠道
        /// </summary>
        public bool GetChannelName { get; set; }
        /// <summary>
        /// 查询Block名称
        /// </summary>
        public bool GetBlockName { set; get; }
        /// <summary>
        /// 查询商铺业态名称
        /// </summary>
        public bool GetShopTypeName { set; get; }
        /// <summary>
        /// 查询业务员名称
        /// </summary>
        public bool GetSalesmanName { set; get; }
        /// <summary>
        /// 是否获取成功注册状态之下的数据
        /// </summary>
        public bool GetRegisterExceptSucessStatus {  get; set; }
        /// <summary>
        /// 排除注册状态
        /// </summary>
        public bool ExceptRegister { get; set; }

        /// <summary>
        /// 用户名集合
        /// </summary>
        public List<string> UserNames { get; set; }
        /// <summary>
        /// 获取所有的UserName的集合
        /// </summary>
        public bool GetAllUserNames { get; set; }
        /// <summary>
        /// 排除某个客户
        /// </summary>
        public long ExceptCustomerId { set; get; }
        /// <summary>
        /// 获取分公司名称
        /// </summary>
        public bool GetBranchName { set; get; }
        /// <summary>
        /// 获取代理商名字
        /// </summary>
        public bool GetAgencyName { set; get; }
        /// <summary>
        /// 代金券Id
        /// </summary>
        public long VoucherId { set; get; }
        /// <summary>
        /// 获取配送店铺名称
        /// </summary>
        public bool GetDeliveryShopName { set; get; }
        /// <summary>
        /// 账期名称
        /// </summary>
        public bool GetCreditPeriodName { get; set; }

        public decimal MinCost { get; set; }

        public decimal MaxCost { get; set; }
        /// <summary>
        /// 只查询代理商，不查询下面的发货店
        /// </summary>
        public bool JustGetAgency { get; set; }
        /// <summary>
        /// 包含，模糊查询的UserName、Name和Mobile
        /// </summary>
        public string NickOrNameOrMobile { get; set; }
        /// <summary>
        /// customer表的角色
        /// </summary>
        public string Role  { get; set; }
    }
}
