using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// erp导入产品模板数据的参数
    /// </summary>
    public class ImportProductTemplateDataInfo
    {
        /// <summary>
        /// 总部微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 导入的产品模板数据对象集合
        /// </summary>
        public List<VelbetroImportProductTemplateInfo> VelbetroProductTemplateInfos { get; set; }
    }
}
