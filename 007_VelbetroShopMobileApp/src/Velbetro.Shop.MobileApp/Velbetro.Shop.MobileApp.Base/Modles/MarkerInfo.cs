namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 标记的信息.
    /// </summary>
    public class MarkerInfo
    {
        /// <summary>
        /// 经度.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// 标题.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 图标完整文件名.
        /// </summary>
        public string AssetIconFileName { get; set; }
    }
}
