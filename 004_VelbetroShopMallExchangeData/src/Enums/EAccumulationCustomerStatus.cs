namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Where a customer's accumulation (reward) period stands; the app names some values two ways.
    /// </summary>
    public enum EAccumulationCustomerStatus
    {
        /// <summary>
        /// The period runs (or has yet to start).
        /// </summary>
        Underway = 1,
        UnderWay = Underway,
        /// <summary>
        /// The period is over and waits for its orders to be settled.
        /// </summary>
        Wait = 2,
        Waiting = Wait,
        /// <summary>
        /// The period is over and reached a target.
        /// </summary>
        Finish = 3,
        Finished = Finish,
        /// <summary>
        /// The period is over and reached no target.
        /// </summary>
        UnFinish = 4
    }
}
