namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Mall type. The callers name the same two malls several ways; each name maps to its mall.
    /// </summary>
    public enum EMallType
    {
        /// <summary>
        /// Not given: callers fall back to the current mall.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// The cash mall, priced in money (the self-operated mall, 守合易购).
        /// </summary>
        Group = 1,
        Purchase = 1,
        Money = 1,
        Mobile = 1,
        MallProduct = 1,
        NormalMall = 1,
        Exchange = 1,
        Self = 1,
        守合易购 = 1,
        /// <summary>
        /// The points mall, priced in points (the exclusive mall, 专属商城).
        /// </summary>
        Point = 2,
        Points = 2,
        PointMall = 2,
        专属商城 = 2,
        // Type2: the callers' name for mall type 2.
        Type2 = 2
    }
}
