namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 审核代理商 参数
    /// </summary>
    public class VerifyAgencyParameter
    {
        /// <summary>
        /// 输入申请代理商的手机，GetAutoWhiteList可以获取，No代表跳过绑定，代理商注册制的必填
        /// </summary>
        public string CmbMchAppId { set; get; }
        public long AgencyId { set; get; }
    }
}
