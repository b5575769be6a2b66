using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The search of my orders (a popup of TradeListViewModel): the order number, the product name and the
    /// sort it was closed with; <see cref="ConditionChanged"/> tells whether it was closed by searching.
    /// </summary>
    public partial class TradeSearchPage : PopupPage
    {
        private readonly TradeSearchViewModel _viewModel = new TradeSearchViewModel();

        public TradeSearchPage()
        {
            InitializeComponent();
            BindingContext = _viewModel;
            _viewModel.OnSearchInvoked += async (sender, e) =>
            {
                ConditionChanged = true;
                await PopupNavigation.Instance.PopAsync();
            };
        }

        public bool ConditionChanged { get; set; }

        public string ProductName
        {
            get => _viewModel.ProductName;
            set => _viewModel.ProductName = value;
        }

        /// <summary>
        /// Gets or sets the order number searched for; 0 for any.
        /// </summary>
        public long TradeId
        {
            get => long.TryParse(_viewModel.TradeId, out var tradeId) ? tradeId : 0;
            set => _viewModel.TradeId = value == 0 ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Gets the sort by time: "Descending" (the latest first) or "Ascending".
        /// </summary>
        public string SortType => _viewModel.SortType;
    }
}
