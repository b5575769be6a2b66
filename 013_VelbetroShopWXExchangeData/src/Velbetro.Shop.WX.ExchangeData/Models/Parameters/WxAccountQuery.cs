/*
 * Holds a single Uid string used to look up an account.
 */
namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 微信帐套查询实体
    /// </summary>
    public class WxAccountQuery
    {
        public string Uid { get; set; }
    }
}
