using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 经销商/顾客迁移记录列表返回数据
    /// </summary>
    public class MigrationViewModel
    {
        public EntitySet<MigrationRecordResult> MigrationRecordResult { get; set; }

        /// <summary>
        /// 是否经销商迁移
        /// </summary>
        public bool IsMigrationAgency { get; set; }

        /// <summary>
        /// 行为名称
        /// </summary>
        public string ActionName { get; set; }
    }
}
