using ValleLia.Mobile.Forms;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// A category of the category page: a primary one in the left list, or a secondary one (a group or a
    /// variety) in the grid.
    /// </summary>
    public class CategoryItemViewModel : ExtendedBindableObject
    {
        private bool _selected;

        public long Id { get; set; }

        public string Name { get; set; }

        public string Image { get; set; }

        public EGroupVarietyType Type { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
