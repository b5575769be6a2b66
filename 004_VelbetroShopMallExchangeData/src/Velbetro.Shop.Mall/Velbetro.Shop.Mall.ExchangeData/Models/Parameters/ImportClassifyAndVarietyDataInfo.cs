using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// erp导入分类及品种数据的参数
    /// </summary>
    public class ImportClassifyAndVarietyDataInfo
    {
        /// <summary>
        /// 总部微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 导入的分类及品种数据对象集合
        /// </summary>
        public List<VelbetroImportClassifyAndVarietyInfo> VelbetroClassifyAndVarietyInfos { get; set; }
    }
}
