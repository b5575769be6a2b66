using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 代理商快递店铺查询模型
    /// </summary>
    public class DeliveryShopQueryModel : PageSort
    {
        /// <summary>
        /// 代理商
        /// </summary>
        public long AgencyId { set; get; }

        /// <summary>
        /// 快递店铺名称
        /// </summary>
        public string Name { set; get; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactPhone { set; get; }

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
        public string Address { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { set; get; }

        /// <summary>
        /// 状态
        /// </summary>
        public EAgencyStatus Status { set; get; }

        /// <summary>
        /// 注册开始时间
        /// </summary>
        public DateTime CreateStartTime { set; get; }

        /// <summary>
        /// 注册结束时间
        /// </summary>
        public DateTime CreateEndTime { set; get; }
 
        /// <summary>
        /// 是否需要查询代理商名称
        /// </summary>
        public bool GetAgencyName { get; set; }

        /// <summary>
        /// 由于前端传来的是0，0,-1, 这里加一个不查询新建状态的属性
        /// </summary>
        public bool ExceptNewStatus { get; set; }
    }
}
