/*
 * Carries the mobile number, user name and numeric purpose code for a verification-code request.
 */
namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class MobileForVerCodeQuery
    {
        public string Mobile { get; set; }

        /// <summary>
        /// 1会员绑定手机 2会员登录  3 修改密码 4 修改支付密码 
        /// </summary>
        public int VerCodeType { get; set; }

        public string UserName { get; set; }
    }
}
