/*
 * Input naming one agency by Id and whether its online payment should be enabled.
 */
namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 设置代理商在线支付状态 参数
    /// </summary>
    public class SetAgencyOnlinePayStateParameter
    {
        public long AgencyId{ set; get; }
        public bool Enabled { set; get; }
    }
}
