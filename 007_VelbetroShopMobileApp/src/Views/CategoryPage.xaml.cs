/*
 * Category page that hides its navigation bar and starts its view model's initialization whenever
 * it appears.
 */
using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class CategoryPage
    {
        private readonly CategoryViewModel _viewmodel;

        public CategoryPage()
        {
            ClassId = "CategoryPage";
            InitializeComponent();
            this.HideNavigationBar();
            // The binding context must already hold a CategoryViewModel here, or this cast throws.
            _viewmodel = (CategoryViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            OnShowing();
        }

        public override async Task OnShowing()
        {
            // Not awaited, so the page returns at once while InitAsync runs on the thread pool; a
            // null view model skips the call.
            _ = Task.Run(() => _viewmodel?.InitAsync());
        }
    }
}
