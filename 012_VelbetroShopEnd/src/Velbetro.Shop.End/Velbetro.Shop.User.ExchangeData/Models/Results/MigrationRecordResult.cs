using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 经销商/顾客迁移记录返回数据
    /// </summary>
    public class MigrationRecordResult : MigrationRecordTemplate
    {
        /// <summary>
        /// 经销商/顾客名称
        /// </summary>
        public string ForeignName { get; set; }
        /// <summary>
        /// 原来经销商名称
        /// </summary>
        public string OldName { get; set; }
        /// <summary>
        /// 现在经销商名称
        /// </summary>
        public string NewName { get; set; }
    }
}
