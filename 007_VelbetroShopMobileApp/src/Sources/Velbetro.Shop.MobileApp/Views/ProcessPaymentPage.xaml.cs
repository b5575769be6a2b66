/*
 * Shows a trade for payment. Each time the page appears, it sizes the payment column. For a
 * positive trade id, it then loads the trade through the view model and hands the result to the
 * data layout; otherwise it shows a trade error alert and pops the page once that alert is
 * acknowledged. The pay handler passes submission to the view model, whose isSubmit flag is
 * checked on the next appearance.
 */
using System;
using System.Threading.Tasks;

using Acr.UserDialogs;
using Xamarin.Essentials;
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
	public partial class ProcessPaymentPage : ContentPage
	{
		ProcessPaymentViewModel ViewModel { get;  set; }
        /// <summary>
        /// Drives ConfirmTradeAsync; zero or a negative value means there is no trade to show.
        /// </summary>
        private long TradeId { get; set; }
        public ProcessPaymentPage()
		{
            this.ClassId = "ProcessPaymentPage";
			InitializeComponent();
			ViewModel = new ProcessPaymentViewModel();
			BindingContext = ViewModel;
			TradeId = ViewModel.TradeId;
		}
        /// <summary>
        /// Copies the award, memo and address onto the view model; the trade id stays on the page
        /// and is loaded when the page appears.
        /// </summary>
        public ProcessPaymentPage(long tradeId,long awardId, string buyerMemo, AddressResult address)
        {
            this.ClassId = "ProcessPaymentPage";
            InitializeComponent();
            ViewModel = new ProcessPaymentViewModel();
            BindingContext = ViewModel;
            TradeId = tradeId;
            ViewModel.AwardId = awardId;
            ViewModel.BuyerMemo = buyerMemo;
            ViewModel.Address = address;
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Two thirds of the main page width, e.g. 900 becomes 600.
            gridColPayment.Width = Application.Current.MainPage.Width / 1.5;
            await ConfirmTradeAsync();
        }
        private async Task ConfirmTradeAsync()
        {
            if (TradeId > 0)
            {
                // After a submit, the id is cleared and the load is skipped, so a later appearance
                // takes the error branch.
                if (ViewModel.isSubmit)
                {
                    TradeId = 0;
                    ViewModel.isSubmit = false;
                    return;
                }
                await ViewModel.LoadTradeAsync(TradeId, (vm) =>
                {
                    DataStackLayout.SetValue(DataTemplateStackLayout.DataProperty, vm);
                });
            }
            else
            {                              
                AlertConfig c = new AlertConfig
                {
                    Message = MobileResources.TradeError,
                    OnAction = async () =>
                    {
                        await NavigationHandler.PopAsync(true);
                    }
                };
                UserDialogs.Instance.Alert(c);
            }
        }
        protected async void OnPayTrade(object sender, EventArgs args)
        {                       
           await ViewModel.SubmitTradeAsync();
           await Task.CompletedTask;
        }
    }
}
