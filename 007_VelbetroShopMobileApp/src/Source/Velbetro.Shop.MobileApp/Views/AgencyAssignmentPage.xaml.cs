/*
 * Page that keeps an optional starting keyword, takes its view model from the binding context, and
 * reloads the distributions list every time it appears.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgencyAssignmentPage : ContentPage
    {
        public string InitialKeyword { get; private set; }
        readonly AgencyAssignmentViewModel viewModel;
        public AgencyAssignmentPage(string keyword = null)
        {
            InitialKeyword = keyword;
            ClassId = "AgencyAssignmentPage";
            InitializeComponent();
            // The cast depends on InitializeComponent having set BindingContext to an
            // AgencyAssignmentViewModel, so it must come after that call.
            viewModel = (AgencyAssignmentViewModel)BindingContext;
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Because this runs on every appearance, the list is fetched again when the user
            // returns to the page.
            await viewModel.GetListDistributionsAsync();
        }
    }
}
