/*
 * Shows the terms-and-conditions page with its navigation bar hidden, and configures the view
 * model that the XAML supplies as the binding context. Each constructor casts that context to the
 * view model and then sets the fields for its registration path: scan-code/WeChat details, or
 * menu, salesman and agency values.
 */
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    [XamlFilePath ("Views\\TermAndConditionPage.xaml")]
    public partial class TermAndConditionPage : ContentPage {
        TermAndConditionViewModel _vm;

        public TermAndConditionPage () {
            ClassId = "TermAndConditionPage";
            InitializeComponent ();
            this.HideNavigationBar ();
            // The cast comes after InitializeComponent because the binding context is only
            // available once the XAML has been loaded.
            _vm = (TermAndConditionViewModel)BindingContext;
        }
        public TermAndConditionPage(AppUserInfo userInfo, ScanCodeRegisterModel scanCodeRegisterModel)
        {
            ClassId = "TermAndConditionPage";
            InitializeComponent();
            this.HideNavigationBar();
            _vm = (TermAndConditionViewModel)BindingContext;
            _vm.WeChatRegister = true;
            _vm.UserInfo = userInfo;
            _vm.ScanCodeRegister = scanCodeRegisterModel;
        }
        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, because C# prefers it
        /// over this all-optional overload. This constructor therefore runs only when at least one
        /// argument is given.
        /// </summary>
        public TermAndConditionPage (bool gotoMenu=false,long salemanId=0,long agencyId=0) {
            ClassId = "TermAndConditionPage";
            InitializeComponent ();
            this.HideNavigationBar ();
            _vm = (TermAndConditionViewModel)BindingContext;
            _vm.GotoMenu = gotoMenu;
            _vm.SalemanId = salemanId;
            _vm.AgencyId = agencyId;
            // This is the only constructor that starts loading the view model.
            _vm?.LoadAsync();
        }
    }
}
