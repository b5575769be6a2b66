namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 显示对象.
    /// </summary>
    /// <typeparam name="TKey">Key的类型.</typeparam>
    /// <typeparam name="TValue">Value的类型.</typeparam>
    public class PickerItem<TKey, TValue>
    {
        /// <summary>
        /// 主键.
        /// </summary>
        public TKey Id { get; set; }

        /// <summary>
        /// 值.
        /// </summary>
        public TValue Value { get; set; }

        /// <summary>
        /// 初始化一个<see cref="PickerItem{TKey, TValue}"/>的实例.
        /// </summary>
        /// <param name="id">主键.</param>
        /// <param name="value">值.</param>
        public PickerItem(TKey id, TValue value)
        {
            Id = id;
            Value = value;
        }
    }
}
