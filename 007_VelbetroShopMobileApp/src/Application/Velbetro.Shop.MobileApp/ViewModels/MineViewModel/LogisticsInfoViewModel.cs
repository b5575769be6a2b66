/*
 * Exposes one TradePositionInfo for binding, with each assignment passed through the base class's
 * SetProperty.
 */
namespace Velbetro.Shop.MobileApp.ViewModels
{
    using System.Collections.Generic;
    using Velbetro.Shop.MobileApp.Modles;
    using ValleLia.Mobile.Forms.Validations;

    public class LogisticsInfoViewModel : AppViewModelBase
    {
        private TradePositionInfo _info;

        public TradePositionInfo Info
        {
            get { return _info; }
            set { SetProperty(ref _info, value); }
        }

        /// <summary>
        /// Left empty, so this view model adds no validity checks to the supplied list.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
