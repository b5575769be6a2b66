namespace Velbetro.Shop.Base.Objects
{
    public static class BindingProviderConstant
    {
        /// <summary>
        /// 微信
        /// </summary>
        public const string Wechat = "Wechat";
        /// <summary>
        /// 支付宝
        /// </summary>
        public const string Alipay = "Alipay";
    }
}
