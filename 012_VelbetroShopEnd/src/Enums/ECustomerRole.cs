using System;
using System.ComponentModel.DataAnnotations;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 客户角色
    /// </summary>
    [Flags]
    public enum ECustomerRole
    {
        /// <summary>
        /// 超级管理员
        /// </summary>
        SuperManager = 1,

        /// <summary>
        /// 总公司管理员
        /// </summary>
        HeadManager = 2,

        /// <summary>
        /// 分公司管理员
        /// </summary>
        BranchManager = 4,

        /// <summary>
        /// 员工
        /// </summary>
        AgencyStaff = 8,

        /// <summary>
        /// 客户
        /// </summary>
        Customer = 16,

        /// <summary>
        /// 司机（配送员）
        /// </summary>
        Driver = 32,

        /// <summary>
        /// 业务员（营销员）
        /// </summary>
        Marketer = 64,

        /// <summary>
        /// 配送店铺
        /// </summary>
        DeliveryShop = 128,

        /// <summary>
        /// 配送店铺管理员
        /// </summary>
        DeliveryShopManager = 256,

        /// <summary>
        /// 配送店铺司机（配送员）
        /// </summary>
        DeliveryShopDriver = 512,
    }
}
