using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户类型查询对象
    /// </summary>
    public class ChannelQueryModel : PageSort
    {

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public EChannelType ChannelType { get; set; }
        /// <summary>
        /// 客户类型名称
        /// </summary>
        public string Name { set; get; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { set; get; }

    }
}
