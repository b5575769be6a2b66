/*
 * Tab page that reads its view model from the XAML binding context and, on its first appearance,
 * starts the view model's initialization in the background, passing the optional id.
 */
using System;
using System.Threading.Tasks;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiaoshaListPage : TabPage
    {
        private readonly MiaoshaListViewModel _viewModel;

        /// <summary>
        /// Stays null for the parameterless constructor and is passed unchanged to InitAsync.
        /// </summary>
        private readonly long? _miaoshaId = null;

        private bool _initialized = false;

        public MiaoshaListPage()
        {
            ClassId = "MiaoshaListPage";
            InitializeComponent();
            // Must follow InitializeComponent, which sets BindingContext.
            _viewModel = (MiaoshaListViewModel)BindingContext;
        }

        public MiaoshaListPage(long id) : this()
        {
            _miaoshaId = id;
        }

        protected override void OnAppearing()
        {
            if (_initialized)
                return;
            // The flag is set only here, so a null view model is rechecked on every appearance.
            if (this._viewModel != null)
            {
                // Started with Task.Run and not awaited, so OnAppearing returns at once.
                Task.Run(async () => { await this._viewModel.InitAsync(this._miaoshaId); });
                _initialized = true;
            }
        }
    }
}
