/*
 * Describes one changed field in a customer's basic data as a key with its old and new values, all
 * held as strings.
 */
namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 基础信息修改明细返回数据
    /// </summary>
    public class CompareCustomerBaseResult
    {
        public string MainKey { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
