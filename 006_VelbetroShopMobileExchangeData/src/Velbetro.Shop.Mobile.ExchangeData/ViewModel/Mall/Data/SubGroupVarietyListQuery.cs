namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// The secondary categories under a primary category.
    /// </summary>
    public class SubGroupVarietyListQuery : VisitorUserInfo
    {
        /// <summary>
        /// The primary category's id.
        /// </summary>
        public long Pid { get; set; }
    }
}
