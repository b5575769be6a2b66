/*
 * Builds the voucher screen in code: three tab buttons above an underline row, then a voucher
 * list. Every binding reads properties of the auto-wired view model.
 */
using ValleLia.Mobile.Forms.Behaviors;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// 优惠券界面
    /// </summary>
    public partial class VoucherCouponPage : ContentPage
    {
        private VoucherCouponPage voucherCouponPage;
        private TabButton BtnUnused;
        private TabButton BtnUsed;
        private TabButton BtnInvalide;

        public VoucherCouponPage()
        {
            // This must run first, because it creates the tab buttons that the next lines give
            // commands to.
            InitializeComponent();
            BtnUnused.Command = CreateTabCommand(Mall.ExchangeData.Enums.EVoucherAwardStatus.Unused);
            BtnUsed.Command = CreateTabCommand(Mall.ExchangeData.Enums.EVoucherAwardStatus.Used);
            BtnInvalide.Command = CreateTabCommand(Mall.ExchangeData.Enums.EVoucherAwardStatus.Expired);
        }

        private static string Localize(string key)
        {
            return (string)((IMarkupExtension)new MobileLocalizerExtension { Text = key }).ProvideValue(null);
        }

        private static object AppResource(string key)
        {
            // Throws if the application resources do not contain the key.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Each underline sits in grid row 1, under its tab's column. Each list item that appears
        /// raises LoadDataCommand.
        /// </summary>
        private void InitializeComponent()
        {
            voucherCouponPage = this;

            var boxViewStyle = new Style(typeof(BoxView));
            boxViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#f50") });
            boxViewStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d });
            boxViewStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            boxViewStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });

            var usedLabelStyle = new Style(typeof(Label));
            usedLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#d2691e") });
            usedLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            usedLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });

            var invalidLabelStyle = new Style(typeof(Label));
            invalidLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#a9a9a9") });
            invalidLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            invalidLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0) });

            var resources = new ResourceDictionary();
            resources.Add("BoxViewColor", boxViewStyle);
            resources.Add("LabelUsedTextColor", usedLabelStyle);
            resources.Add("LabelInvalidTextColor", invalidLabelStyle);
            Resources = resources;

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            SetValue(ViewModelManager.AutoWireViewModelProperty, true);
            SetBinding(IsBusyProperty, new Binding("IsBusy"));
            Title = Localize("CenterPage_MenuText_VoucherCoupon");

            var rootLayout = new StackLayout();
            rootLayout.BackgroundColor = (Color)AppResource("PageBackgroundColor");

            var tabGrid = new Grid();
            tabGrid.BackgroundColor = (Color)AppResource("ControlBackgroundColor");
            tabGrid.HorizontalOptions = LayoutOptions.StartAndExpand;
            tabGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            tabGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            tabGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            BtnUnused = new TabButton { StyleId = "BtnUnused" };
            BtnUnused.Title = Localize("VoucherUnused");
            BtnUnused.SetValue(TabButton.IconTextProperty, "\uF06B");
            BtnUnused.SetBinding(TabButton.BadgeProperty, new Binding("UnUsedCount"));
            Grid.SetRow(BtnUnused, 0);
            Grid.SetColumn(BtnUnused, 0);
            tabGrid.Children.Add(BtnUnused);

            BtnUsed = new TabButton { StyleId = "BtnUsed" };
            BtnUsed.Title = Localize("VoucherUsed");
            BtnUsed.SetValue(TabButton.IconTextProperty, "\uF14A");
            BtnUsed.SetBinding(TabButton.BadgeProperty, new Binding("UsedCount"));
            Grid.SetRow(BtnUsed, 0);
            Grid.SetColumn(BtnUsed, 1);
            tabGrid.Children.Add(BtnUsed);

            BtnInvalide = new TabButton { StyleId = "BtnInvalide" };
            BtnInvalide.Title = Localize("VoucherInvalide");
            BtnInvalide.SetValue(TabButton.IconTextProperty, "\uF2ED");
            BtnInvalide.SetBinding(TabButton.BadgeProperty, new Binding("InvalideCount"));
            Grid.SetRow(BtnInvalide, 0);
            Grid.SetColumn(BtnInvalide, 2);
            tabGrid.Children.Add(BtnInvalide);

            var unusedLine = new BoxView();
            Grid.SetRow(unusedLine, 1);
            Grid.SetColumn(unusedLine, 0);
            unusedLine.Style = (Style)resources["BoxViewColor"];
            unusedLine.SetBinding(IsVisibleProperty, new Binding("IsUnusedStatus"));
            tabGrid.Children.Add(unusedLine);

            var usedLine = new BoxView();
            Grid.SetRow(usedLine, 1);
            Grid.SetColumn(usedLine, 1);
            usedLine.Style = (Style)resources["BoxViewColor"];
            usedLine.SetBinding(IsVisibleProperty, new Binding("IsUsedStatus"));
            tabGrid.Children.Add(usedLine);

            var invalidLine = new BoxView();
            Grid.SetRow(invalidLine, 1);
            Grid.SetColumn(invalidLine, 2);
            invalidLine.Style = (Style)resources["BoxViewColor"];
            invalidLine.SetBinding(IsVisibleProperty, new Binding("IsInvalide"));
            tabGrid.Children.Add(invalidLine);

            rootLayout.Children.Add(tabGrid);

            var listView = new ListView();
            listView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("VoucherAwardList"));
            listView.HasUnevenRows = true;
            listView.SelectionMode = ListViewSelectionMode.None;
            listView.SeparatorColor = Color.FromHex("#efeff4");
            listView.SeparatorVisibility = SeparatorVisibility.None;
            listView.BackgroundColor = Color.White;
            listView.IsPullToRefreshEnabled = true;
            listView.RefreshAllowed = true;
            listView.SetBinding(ListView.IsRefreshingProperty, new Binding("IsBusy"));
            listView.SetBinding(ListView.RefreshCommandProperty, new Binding("PullDownLoadData"));

            var itemAppearingBehavior = new EventToCommandBehavior();
            itemAppearingBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "ItemAppearing");
            itemAppearingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("LoadDataCommand"));
            listView.Behaviors.Add(itemAppearingBehavior);

            var itemTemplate = CreateVoucherItemTemplate();
            listView.ItemTemplate = itemTemplate;

            var footer = new StackLayout();
            footer.BackgroundColor = Color.Transparent;
            footer.Margin = new Thickness(0, 10);
            footer.HeightRequest = 60;
            footer.HorizontalOptions = LayoutOptions.FillAndExpand;
            footer.SetBinding(IsVisibleProperty, new Binding("IsLoad"));

            var noneMoreLabel = new Label();
            noneMoreLabel.Text = Localize("NoneMore");
            noneMoreLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            noneMoreLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            noneMoreLabel.HorizontalTextAlignment = TextAlignment.Center;
            footer.Children.Add(noneMoreLabel);

            var useTipLabel = new Label();
            useTipLabel.Text = Localize("VouncherUseTip");
            useTipLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            useTipLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            useTipLabel.HorizontalTextAlignment = TextAlignment.Center;
            footer.Children.Add(useTipLabel);

            listView.Footer = footer;
            rootLayout.Children.Add(listView);

            Content = rootLayout;
        }
    }
}
