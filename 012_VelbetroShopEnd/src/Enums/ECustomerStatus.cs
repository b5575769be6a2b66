namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECustomerStatus
    {
        Applied = 1, //新申请，等待审核
        Success = 2, //注册成功，可以登录使用帐户
        Fail = 3, //未通过审核
        Closed = 4, //帐户已被关闭，终止注册申请工作流
        All = 5 //所有状态
    }
}
