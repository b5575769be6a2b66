using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Firebase 查询模型
    /// </summary>
    public class FirebaseQuery : PageSort
    {
        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// Firebase Token
        /// </summary>
        public string Token { get; set; }
    }
}
