/*
 * Shows the products found for the keyword given to the constructor. The page binds to its own
 * SearchResultViewModel and runs SearchAsync once, on its first appearance, so coming back to the
 * page keeps the results already shown.
 */
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The products found for a keyword.
    /// </summary>
    public partial class SearchResultPage
    {
        private readonly SearchResultViewModel _viewModel = new SearchResultViewModel();
        private readonly string _keyword;
        private bool _initialized;

        public SearchResultPage(string keyword)
        {
            ClassId = "SearchResultPage";
            _keyword = keyword;
            InitializeComponent();
            BindingContext = _viewModel;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (_initialized)
            {
                return;
            }
            // Set before the await, so an appearance during the search does not start a second
            // one.
            _initialized = true;
            await _viewModel.SearchAsync(_keyword);
        }
    }
}
