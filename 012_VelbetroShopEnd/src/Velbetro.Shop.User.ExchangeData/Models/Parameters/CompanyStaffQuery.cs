using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class CompanyStaffQuery : PageSort
    {
        private ECompanyStaffStatus _status = ECompanyStaffStatus.Normal;
        private ECompanyStaffType _staffType = ECompanyStaffType.General;

        /// <summary>
        /// 总公司ID
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public long BranchCId { get; set; }
        /// <summary>
        /// 父ID
        /// </summary>
        public long PId { get; set; }
        /// <summary>
        /// 帐号名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 工作人员名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public ESexType Sex { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public ECompanyStaffStatus Status { get => _status; set => _status = value; }
        /// <summary>
        /// 人员类型
        /// </summary>
        public ECompanyStaffType StaffType { get => _staffType; set => _staffType = value; }
        /// <summary>
        /// 是否查询总公司数据
        /// </summary>
        public bool IsZeroBranchCId { get; set; }
        /// <summary>
        /// 是否查询父帐户
        /// </summary>
        public bool GetPName { get; set; }
    }
}
