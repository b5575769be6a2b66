using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户层级关系
    /// </summary>
    public class CustomerHierarchyQueryModel
    {
        /// <summary>
        /// 层级
        /// </summary>
        public ECustomerHierarchy Hiearchy { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
        public long Id { get; set; }

    }
}
