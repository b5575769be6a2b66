using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// App-wide events between pages that do not hold each other.
    /// </summary>
    public class EventBus
    {
        public static EventBus Current { get; } = new EventBus();

        /// <summary>
        /// The home tab was shown again.
        /// </summary>
        public event EventHandler HomeAppeared;

        /// <summary>
        /// The mall shown changed (GlobalSettings.MallType).
        /// </summary>
        public event EventHandler<EMallType> MallTypeChanged;

        public void RaiseHomeAppeared(object sender)
        {
            HomeAppeared?.Invoke(sender, EventArgs.Empty);
        }

        public void RaiseMallTypeChanged(object sender, EMallType mallType)
        {
            MallTypeChanged?.Invoke(sender, mallType);
        }
    }
}
