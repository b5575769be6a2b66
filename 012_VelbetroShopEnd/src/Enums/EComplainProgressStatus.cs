namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 投诉进度状态
    /// </summary>
    public enum EComplainProgressStatus
    {
        /// <summary>
        ///     全部
        /// </summary>
        All = 0,

        /// <summary>
        ///     待处理
        /// </summary>
        Undone = 1,

        /// <summary>
        ///     已处理
        /// </summary>
        Done = 2
    }
}
