/*
 * Shows a trade confirmation screen built in code: a templated stack layout that renders the view
 * model once the trade loads. Each time the page appears, it subscribes to voucher-choice and
 * address-selection messages, and their handlers update the shared view model. If an address was
 * chosen before this appearance, the delivery price is recalculated before the trade is reloaded.
 * A trade id of zero or less shows an error alert that pops the page, and payment hands the trade
 * id, award, memo and address to the next page.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Acr.UserDialogs;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmTradePage : ContentPage
    {
        /// <summary>
        /// Set only by the address-selection handler and never reset, so every later appearance
        /// recalculates the delivery price.
        /// </summary>
        private bool isChangeAddress = false;

        private ContentPage confirmTradePage;
        private Controls.DataTemplateStackLayout DataStackLayout;

        private ConfirmTradeViewModel ViewModel { get; set; }
        /// <summary>
        /// Stays zero when the parameterless constructor is used, which makes ConfirmTradeAsync
        /// show the error alert.
        /// </summary>
        private long TradeId { get; set; }

        #region Constructors
        public ConfirmTradePage()
        {
            ClassId = nameof(ConfirmTradePage);
            InitializeComponent();

            ViewModel = new ConfirmTradeViewModel();
            BindingContext = ViewModel;
        }

        [SuppressMessage("Usage", "RECS0095:Virtual member call in constructor", Justification = "These are safe to use in the constructors.")]
        public ConfirmTradePage(long tradeId)
            : this()
        {
            TradeId = tradeId;
        }
        #endregion

        /// <summary>
        /// Builds the resources (an icon label style and "LabelSummation"), the localized title,
        /// the IsBusy binding and a layout whose items come from LoadDataTemplate.
        /// </summary>
        private void InitializeComponent()
        {
            var iconLabelStyle = new Style(typeof(ValleLia.Xamarin.Controls.IconLabel));
            iconLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });

            var labelSummation = new Style(typeof(Label));
            labelSummation.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
            labelSummation.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            labelSummation.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#444") });

            var resources = new ResourceDictionary();
            resources.Add(iconLabelStyle);
            resources.Add("LabelSummation", labelSummation);
            Resources = resources;

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            SetValue(ValleLia.Mobile.Forms.ViewModels.ViewModelManager.AutoWireViewModelProperty, false);
            SetBinding(IsBusyProperty, new Binding("IsBusy"));
            Title = (string)((IMarkupExtension)new Localizations.MobileLocalizerExtension { Text = "ConfirmTrade" }).ProvideValue(null);

            DataStackLayout = new Controls.DataTemplateStackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"],
            };
            DataStackLayout.SetValue(Controls.DataTemplateStackLayout.TemplateProperty, new DataTemplate(LoadDataTemplate));

            confirmTradePage = this;
            Content = DataStackLayout;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Subscribe<VoucherChooseViewModel>(this, "VoucherChoose", (viewModel) =>
            {
                ViewModel.VoucherId = viewModel.VoucherId;
                ViewModel.VoucherAmount = viewModel.ValueAmount;
                ViewModel.AwardId = viewModel.AwardId;

                // A chosen voucher (id above zero) turns the switch off; an id of zero or less
                // turns it on.
                if (ViewModel.VoucherId > 0)
                {
                    ViewModel.IsSwitch = false;
                }
                else
                {
                    ViewModel.IsSwitch = true;
                }

                if (ViewModel.VoucherAmount > 0)
                {
                    ViewModel.IsShowVoucherValue = true;
                }
                else
                {
                    ViewModel.IsShowVoucherValue = false;
                }

                // With a total of 100 and a voucher of 30, the total becomes 70, and subtracting
                // each discount from itself leaves both at zero.
                if (ViewModel.VoucherAmount > 0)
                {
                    ViewModel.TotalPrice -= viewModel.ValueAmount;
                    ViewModel.DiscountAfterTotal -= ViewModel.DiscountAfterTotal;
                    ViewModel.TotalDiscount -= ViewModel.TotalDiscount;
                }
            });

            MessagingCenter.Subscribe<AddressCenterPage, Velbetro.Shop.User.ExchangeData.Models.Results.AddressResult>(this, "Selected_AddressForTrades", (sender, arg) =>
            {
                if (arg != null)
                {
                    isChangeAddress = true;
                    ViewModel.Address = new Velbetro.Shop.User.ExchangeData.Models.Results.AddressResult();
                    // Trade items are cleared here; the new delivery price is fetched only on the
                    // next appearance, through isChangeAddress.
                    ViewModel.ItemTrade.Clear();
                    ViewModel.Address = arg;
                }
            });

            if (isChangeAddress)
            {
                await ViewModel.UpdateDeliveryPrice();
            }

            await ConfirmTradeAsync();
        }

        private async System.Threading.Tasks.Task ConfirmTradeAsync()
        {
            if (TradeId > 0)
            {
                await ViewModel.LoadTradeAsync(TradeId, (vm) =>
                {
                    // The loaded view model becomes the layout's Data, which the template renders.
                    this.DataStackLayout.SetValue(Controls.DataTemplateStackLayout.DataProperty, vm);
                });
            }
            else
            {
                var c = new AlertConfig
                {
                    Message = Localizations.MobileResources.TradeError,
                    OnAction = async () =>
                    {
                        await NavigationHandler.PopAsync();
                    }
                };

                UserDialogs.Instance.Alert(c);
            }
        }

        private async void OnProcessPayment(object sender, EventArgs e)
        {
            await NavigationHandler.PushAsync(new ProcessPaymentPage(TradeId, ViewModel.AwardId, ViewModel.BuyerMemo, ViewModel.Address));
        }
    }
}
