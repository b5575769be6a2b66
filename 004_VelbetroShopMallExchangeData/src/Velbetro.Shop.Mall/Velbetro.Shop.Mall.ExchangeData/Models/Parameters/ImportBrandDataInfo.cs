using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// erp导入品牌数据的参数
    /// </summary>
    public class ImportBrandDataInfo
    {
        /// <summary>
        /// 总部微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 导入的品牌数据对象集合
        /// </summary>
        public List<VelbetroImportBrandInfo> VelbetroImportBrandInfos { get; set; }
    }
}
