using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class SaleStaffLoginResult
    {
        /// <summary>
        /// 登录是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 登录错误类型
        /// </summary>
        public ELoginErrorType ErrorType { get; set; }

        /// <summary>
        /// 登录错误消息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 如果注册积分时返回
        /// </summary>
        public long RegisterId { get; set; }

        /// <summary>
        /// 有没有上传过行驶证和档案号
        /// </summary>
        public bool HaveCarAndCertificate { get; set; }

        /// <summary>
        /// 应用用户信息
        /// </summary>
        public AppUserInfo AppUserInfo { get; set; }
    }
}
