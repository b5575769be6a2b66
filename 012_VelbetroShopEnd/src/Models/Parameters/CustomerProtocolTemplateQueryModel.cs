using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户签署协议模板表查询模型
    /// </summary>
    public class CustomerProtocolTemplateQueryModel : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 协议类型
        /// </summary>
        public ECustomerProtocolType ProtocolType { get; set; }


    }
}
