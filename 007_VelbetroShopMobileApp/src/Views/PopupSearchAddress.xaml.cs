/*
 * Shows a popup where the user searches for an address, picks one result and confirms it. Leaving
 * the search bar runs the view model's search and binds its results to the list. Picking a row
 * copies its fields into the view model's selected address and highlights that row. Confirm sends
 * the selected address through MessagingCenter and closes the popup, while Cancel closes it
 * without sending anything.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;
namespace Velbetro.Shop.MobileApp.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupSearchAddress : PopupPage
    {
        private readonly SearchAddressViewModel viewModel;
        public PopupSearchAddress()
        {
            this.ClassId = "PopupSearchAddress";
            InitializeComponent();
            viewModel = new SearchAddressViewModel();
            // Tapping outside the popup does not close it, so it closes only through Confirm or
            // Cancel.
            this.CloseWhenBackgroundIsClicked = false;
            // The frame is sized from the main page, e.g. height 1000 gives a frame height of 500
            // and a width of Width/1.2, while height 800 gives about 347.8 and half the width.
            if(Application.Current.MainPage.Height> 880)
            {               
                frmPopupSearchAddress.HeightRequest = Application.Current.MainPage.Height / 2;
                frmPopupSearchAddress.WidthRequest = Application.Current.MainPage.Width / 1.2;
            }
            else
            {
                frmPopupSearchAddress.HeightRequest = Application.Current.MainPage.Height / 2.3;
                frmPopupSearchAddress.WidthRequest = Application.Current.MainPage.Width / 2;
            }
        }
        private async void btnConfirm_Clicked(object sender, EventArgs e)
        {
            // Until a row with a non-empty address is picked, Confirm does nothing and the popup
            // stays open.
            if (viewModel.itemCustomerAddressInfoSelected != null && !string.IsNullOrEmpty(viewModel.itemCustomerAddressInfoSelected.address))
            {
                // Subscribers listen on this key and receive the selected address object.
                MessagingCenter.Send(this, "Search_ItemCustomerAddressInfo", viewModel.itemCustomerAddressInfoSelected);
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
            }

        }
        private async void btnCancel_Clicked(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        private async void srcAddress_Unfocused(object sender, FocusEventArgs e)
        {
            var searchBar = (SearchBar)sender;
            // Empty text skips the search, so the previous results stay listed.
            if (!string.IsNullOrEmpty(searchBar.Text))
            {
                string text = searchBar.Text.Trim();
                await viewModel.SearchAddress(text);
                // ItemsSource is set again after the await so the list shows the new results.
                itemsCustomerAddress.ItemsSource = viewModel.ItemsCustomerAddress;
            }
        }
        void ItemCityCollection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first selected item is used, and an empty selection returns early.
            var item = (e.CurrentSelection as IReadOnlyList<object>)?.FirstOrDefault() as Modles.CustomerAddressInfo;
            if (item == null)
            {
                return;
            }
            // The fields are copied into the existing selected object instead of replacing that
            // object.
            viewModel.itemCustomerAddressInfoSelected.address = item.address;
            viewModel.itemCustomerAddressInfoSelected.community = item.community;
            viewModel.itemCustomerAddressInfoSelected.districtCity = item.districtCity;
            viewModel.itemCustomerAddressInfoSelected.districtCounty = item.districtCounty;
            viewModel.itemCustomerAddressInfoSelected.regionProvince = item.regionProvince;
            viewModel.itemCustomerAddressInfoSelected.posta = item.posta;
            viewModel.itemCustomerAddressInfoSelected.FullAddress = item.FullAddress;
            viewModel.itemCustomerAddressInfoSelected.Latitude = item.Latitude;
            viewModel.itemCustomerAddressInfoSelected.Longitude = item.Longitude;
            // Rows are matched by IdSelected, so the chosen row shows white on blue and every
            // other row goes back to black on white.
            foreach (Modles.CustomerAddressInfo temp in viewModel.ItemsCustomerAddress)
            {
                if (temp.IdSelected == item.IdSelected)
                {
                    temp.TextColorSelected = "White";
                    temp.BackgroundSelected = "#4282D3";
                }
                else
                {
                    temp.TextColorSelected = "Black";
                    temp.BackgroundSelected = "White";
                }
            }
        }
    }
}
