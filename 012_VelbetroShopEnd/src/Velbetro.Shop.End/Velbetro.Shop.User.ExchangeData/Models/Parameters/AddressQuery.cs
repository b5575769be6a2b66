using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 顾客购物地址查询参数
    /// </summary>
    public class AddressQuery : PageSort
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string RegionProvince { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string DistrictCity { get; set; }

        /// <summary>
        /// 乡镇
        /// </summary>
        public string DistrictCounty { get; set; }

        /// <summary>
        /// 社区
        /// </summary>
        public string Community { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public long Posta { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// 是否默认地址
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 是否删除的记录
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 顾客ID，普通客户PID；员工CID
        /// </summary>
        public long CusId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 经销商Id
        /// </summary>
        public long AgencyId { get; set; }
    }
}
