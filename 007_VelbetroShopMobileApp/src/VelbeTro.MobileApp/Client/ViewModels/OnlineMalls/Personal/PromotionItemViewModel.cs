/*
 * Holds the display data for one promotion entry: icon text, icon colour, title and message. Each
 * setter goes through SetProperty, so a bound view can refresh whenever one of these values is
 * assigned.
 */
using System.Collections.Generic;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public partial class PromotionItemViewModel: ViewModelBase
    {
        private string _iconText;
        public string IconText
        {
            get => _iconText;
            set => SetProperty(ref _iconText, value);
        }

        private string  _promotionMsg;

        public string PromotionMsg
        {
            get => _promotionMsg;
            set => SetProperty(ref _promotionMsg, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private Xamarin.Forms.Color _iconColor;
        public Xamarin.Forms.Color IconColor
        {
            get => _iconColor;
            set => SetProperty(ref _iconColor, value);
        }

        /// <summary>
        /// Adds nothing to the list, so none of these display fields are validated.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {

        }
    }
}
