namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WarehouseErrorCode
    {
        /// <summary>
        /// 功能码
        /// </summary>
        public const string FunctionCode = WarehousingFunctionCodes.Warehouse;
        /// <summary>
        /// 默认名称为空
        /// </summary>
        public const string NameNullErrCode = "001";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string NameRepetitionErrCode = "002";
        /// <summary>
        /// 总仓ID为空
        /// </summary>
        public const string HeadCIdErrCode = "003";
        /// <summary>
        /// 公司Id为空
        /// </summary>
        public const string AgencyIdErrCode = "004";
        /// <summary>
        /// 联系人为空
        /// </summary>
        public const string ContactManNullErrCode = "005";
        /// <summary>
        /// 联系人电话为空
        /// </summary>
        public const string ContactMobileNullErrCode = "006";
        /// <summary>
        /// 省为空
        /// </summary>
        public const string ProvinceNullErrCode = "007";
        /// <summary>
        /// 市为空
        /// </summary>
        public const string CityNullErrCode = "008";
        /// <summary>
        /// 区为空
        /// </summary>
        public const string DistrictNullErrCode = "009";
        /// <summary>
        /// 地址为空
        /// </summary>
        public const string AddressNullErrCode = "010";
        /// <summary>
        /// 经纬度为空
        /// </summary>
        public const string LocationNullErrCode = "011";
        /// <summary>
        /// 仓库ID为空
        /// </summary>
        public const string IdNullErrCode = "012";
        /// <summary>
        /// 状体错误
        /// </summary>
        public const string StatusErrCode = "013";
        /// <summary>
        /// 仓库中已经存在商品,不能删除
        /// </summary>
        public const string WarehouseHasSkuErrCode = "014";
    }
}
