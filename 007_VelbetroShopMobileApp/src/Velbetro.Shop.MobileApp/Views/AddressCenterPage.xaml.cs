/*
 * Shows a customer address page whose view model is taken from the XAML binding context and
 * initialised each time the page appears. The checkbox and delete handlers read an address id from
 * the control's command parameter and hand it to the view model. In change-address mode, picking a
 * list item asks for confirmation, broadcasts the address through MessagingCenter and pops the
 * page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressCenterPage : ContentPage
    {
        readonly AddressCenterViewModel viewModel;
        const double radius = 1000;

        private bool _isChangeAddress;

        public AddressCenterPage()
        {
            ClassId = "AddressCenterPage";
            InitializeComponent();
            // The cast must come after InitializeComponent, which sets BindingContext; it throws
            // if the XAML binds any other type.
            viewModel = (AddressCenterViewModel)BindingContext;
        }

        public AddressCenterPage(bool isChangeAddress = false)
        {
            ClassId = "AddressCenterPage";
            InitializeComponent();
            // Only this constructor can set the flag, so the parameterless one leaves item
            // selection with no effect.
            _isChangeAddress = isChangeAddress;
            viewModel = (AddressCenterViewModel)BindingContext;
        }

        protected override async void OnAppearing()
        {
            // InitAsync runs on a thread-pool thread through Task.Run, and OnAppearing awaits it.
            await Task.Run(async () =>
            {
                await viewModel.InitAsync();
            });
        }

        private async void DefaultCustomerAddress_CheckChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                var cb = (CheckBox)sender;
                var cp = cb.CommandParameter.ToString();
                if (!string.IsNullOrEmpty(cp))
                {
                    // Convert.ToInt32 throws on a non-numeric parameter. A false result unchecks
                    // the box, so it does not show a default that was never saved.
                    var result = await viewModel.ChangeDefaultAddress(Convert.ToInt32(cp));
                    if (!result)
                    {
                        cb.Checked = false;
                    }
                }
            }
        }

        private async void DeleteCustomerAddress_Tapped(object sender, EventArgs e)
        {
            if (sender is IconLabel)
            {
                var view = (View)sender;
                // The address id comes from the first TapGestureRecognizer on the label.
                var reg = view.GestureRecognizers.OfType<TapGestureRecognizer>();
                var tap = reg.FirstOrDefault();
                var cp = tap.CommandParameter.ToString();
                if (!string.IsNullOrEmpty(cp))
                {
                    await viewModel.DeleteAddress(Convert.ToInt32(cp));
                }
            }
        }

        private async void ItemListViewAddress_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (_isChangeAddress)
            {
                // A null item or one that is not an AddressResult is ignored.
                var image = e.SelectedItem as AddressResult;
                if (image != null)
                {
                    if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(MobileResources.Message_Title,
                        MobileResources.Message_Confirm_SelectedAddress, MobileResources.Message_BtnConfirm,
                        MobileResources.Message_BtnNo))
                    {
                        // The address is sent before the page is popped, under this page as
                        // sender.
                        MessagingCenter.Send(this, "Selected_AddressForTrades", image);
                        await NavigationHandler.PopAsync(true);
                    }
                }
            }
        }
    }
}
