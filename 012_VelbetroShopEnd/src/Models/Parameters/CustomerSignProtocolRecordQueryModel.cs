using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户签署协议记录表查询模型
    /// </summary>
    public class CustomerSignProtocolRecordQueryModel : PageSort
    {
        /// <summary>
        /// 协议类型
        /// </summary>
        public ECustomerProtocolType ProtocolType { get; set; }
        /// <summary>
        /// 作为签署协议的业务主体
        /// </summary>
        public long RelationId { get; set; }

    }
}
