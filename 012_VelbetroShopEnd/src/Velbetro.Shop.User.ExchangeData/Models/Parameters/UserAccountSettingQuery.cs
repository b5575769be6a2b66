namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 买家注册表查询模型
    /// </summary>
    public class UserAccountSettingQuery
    {
        /// <inheritdoc/>
        public string Username { get; set; }
        /// <inheritdoc/>
        public string NewPassword { get; set; }
        /// <inheritdoc/>
        public string OldPassword { get; set; }
    }
}
