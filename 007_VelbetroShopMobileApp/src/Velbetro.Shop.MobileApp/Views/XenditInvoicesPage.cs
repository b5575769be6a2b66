using Rg.Plugins.Popup.Services;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// An order's Xendit invoice, where the customer pays it: a web view of the invoice. Each time the invoice's page
    /// has loaded, the order's payment is checked; once Xendit has it paid, the payment-done popup shows.
    /// </summary>
    public class XenditInvoicesPage : ContentPage
    {
        private const string PaidStatus = "PAID";

        private readonly XenditInvoiceViewModel _viewModel = new XenditInvoiceViewModel();
        private readonly long _tradeId;

        public XenditInvoicesPage(string url, long tradeId)
        {
            ClassId = "XenditInvoicesPage";
            Title = MobileResources.XenditInvoice_Title;
            _tradeId = tradeId;
            BindingContext = _viewModel;
            SetBinding(IsBusyProperty, new Binding("IsBusy"));
            var invoice = new WebView { Source = url, VerticalOptions = LayoutOptions.FillAndExpand };
            invoice.Navigated += async (sender, e) => await CheckPaymentAsync();
            Content = invoice;
        }

        private async System.Threading.Tasks.Task CheckPaymentAsync()
        {
            await _viewModel.CheckProceedPaymentTradeAsync(_tradeId);
            if (_viewModel.Trade?.Trade.XenditInvoiceStatusName == PaidStatus)
            {
                await PopupNavigation.Instance.PushAsync(new PopupClosePayment());
            }
        }
    }
}
