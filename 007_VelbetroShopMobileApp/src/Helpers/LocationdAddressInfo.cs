namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// 地址模型
    /// </summary>
    public class LocationdAddressInfo
    {
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 街道
        /// </summary>
        public string Street { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 异常信息
        /// </summary>
        public string ErrInfo { get; set; }
    }

    /// <summary>
    /// <see cref="LocationdAddressInfo"/> 扩展类
    /// </summary>
    public static class LocationdAddressInfoExtension
    {
        /// <summary>
        /// 验证地共信息是否可用，判断条件为经度不等于最大度数500
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool IsValid(this LocationdAddressInfo info)
        {
            return info != null && info.Longitude != 500;
        }
    }
}
