using System;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations
{
    /// <summary>
    /// One accumulation (reward) activity from a start date.
    /// </summary>
    public class AccumulationQuery
    {
        public long Id { get; set; }

        public DateTime StartDate { get; set; }
    }
}
