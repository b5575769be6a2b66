/*
 * Search page: construction tags it with a ClassId, loads its XAML and hides the navigation bar;
 * each appearance focuses the keyword entry and has the bound view model load search keywords.
 */
using System;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Extensions;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchPage : Xamarin.Forms.ContentPage
    {
        public EventHandler GobackHandler;

        public SearchPage()
        {
            this.ClassId = "SearchPage";
            InitializeComponent();
            this.HideNavigationBar();
        }

        protected override void OnAppearing()
        {
            // BindingContext must be a SearchViewModel: any other type throws InvalidCastException
            // on the next line, and a null context throws NullReferenceException.
            EntryKeyword.Focus();
            ((ViewModels.SearchViewModel)base.BindingContext).GetSearchKeywords();
            base.OnAppearing();
        }
    }
}
