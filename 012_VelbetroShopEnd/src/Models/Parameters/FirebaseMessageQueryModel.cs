using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///  FirebaseMessage 查询模型
    /// </summary>
    public class FirebaseMessageQueryModel : PageSort
    {
        /// <summary>
        /// 代理商标识
        /// </summary>
        public long AgencyId { set; get; }

        /// <summary>
        /// 消息接受人
        /// </summary>
        public long UserId { set; get; }

        /// <summary>
        /// 是否买家端消息
        /// </summary>
        public bool BuyerApp { get; set; }
    }
}
