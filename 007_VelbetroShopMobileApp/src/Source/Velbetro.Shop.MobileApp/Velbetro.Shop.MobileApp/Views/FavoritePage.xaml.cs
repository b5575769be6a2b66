/*
 * Code-behind for a tab page that takes its view model from the XAML binding context and starts
 * loading favorite items on its first appearance.
 */
using System;
using System.Threading.Tasks;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritePage : TabPage
    {
        private readonly FavoriteViewModel _viewmodel;

        private bool _initialized;

        public FavoritePage()
        {
            ClassId = "FavoritePage";
            this.InitializeComponent();
            // A null binding context leaves _viewmodel null, and any other type throws here.
            _viewmodel = (FavoriteViewModel)BindingContext;
        }

        protected override void OnAppearing()
        {
            if (_initialized)
            {
                return;
            }
            if (_viewmodel != null)
            {
                // The load is not awaited, so OnAppearing returns at once.
                Task.Run(async () =>
                {
                    await _viewmodel.GetFavoriteItemsAsync();
                });
                // Set only when a view model exists, so a page without one checks again on every
                // appearance.
                _initialized = true;
            }
        }
    }
}
