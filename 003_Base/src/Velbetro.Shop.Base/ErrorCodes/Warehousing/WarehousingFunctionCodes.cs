namespace Velbetro.Shop.Base.ErrorCodes.Warehousing
{
    public class WarehousingFunctionCodes
    {
        /// <summary>
        /// 仓库
        /// </summary>
        internal const string Warehouse = "01";
        /// <summary>
        /// 入库单
        /// </summary>
        internal const string WareReceipt = "03";
        /// <summary>
        /// 出库单
        /// </summary>
        internal const string WareShipment = "04";
        /// <summary>
        /// 调拨单
        /// </summary>
        internal const string WareAllocation = "05";
        /// <summary>
        /// 单据
        /// </summary>
        internal const string WareOrders = "06";
        /// <summary>
        /// 库存
        /// </summary>
        internal const string Store = "07";
        /// <summary>
        /// 库区
        /// </summary>
        internal const string WareField = "08";
        /// <summary>
        /// 仓位
        /// </summary>
        internal const string WarePosition = "09";
        /// <summary>
        /// 合作商
        /// </summary>
        internal const string WarePartner = "10";
        /// <summary>
        /// 类别
        /// </summary>
        internal const string WareCategory = "11";
        /// <summary>
        /// 品牌
        /// </summary>
        internal const string WareBrand = "12";
        /// <summary>
        /// 商品
        /// </summary>
        internal const string WareWare = "13";
        /// <summary>
        /// 库存管理
        /// </summary>
        internal const string WareInventory = "14";
        /// <summary>
        /// 损益管理
        /// </summary>
        internal const string WareLossBenefit = "15";


        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.Warehousing, functionCode, errorCode);
        }
    }
}
