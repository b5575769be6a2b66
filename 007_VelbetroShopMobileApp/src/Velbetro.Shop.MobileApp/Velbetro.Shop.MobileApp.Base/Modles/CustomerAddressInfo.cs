using ValleLia.Mobile.Forms;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// An address found on the map or by a search, before it is kept in the address book: its parts, its position,
    /// and how it shows in the search's list (chosen or not).
    /// </summary>
    public class CustomerAddressInfo : ExtendedBindableObject
    {
        private string _textColorSelected;
        private string _backgroundSelected;

        /// <summary>
        /// The address's place in the search's list.
        /// </summary>
        public int IdSelected { get; set; }

        public string FullAddress { get; set; }

        public string address { get; set; }

        public string community { get; set; }

        public string districtCity { get; set; }

        public string districtCounty { get; set; }

        public string regionProvince { get; set; }

        public int posta { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public string TextColorSelected
        {
            get => _textColorSelected;
            set => SetProperty(ref _textColorSelected, value);
        }

        public string BackgroundSelected
        {
            get => _backgroundSelected;
            set => SetProperty(ref _backgroundSelected, value);
        }
    }
}
