using ValleLia.Mobile.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// A complaint a customer can tick when evaluating an order (TradeEvaluationViewModel.Complaints).
    /// </summary>
    public class TradeComplaintItemViewModel : ExtendedBindableObject
    {
        private bool _selected;

        public TradeComplaintItemViewModel(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
