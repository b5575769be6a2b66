/*
 * Sets up the registration page and fills its view model from optional user info, a scanned-code
 * model and an existing customer record. InitializeComponent must run before the view model is
 * read. Later steps override earlier ones, and the Appearing handler is attached last.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage
    {
        public RegisterViewModel _vm;

        public RegisterPage(AppUserInfo userInfo, bool loadRegisterInfo = false, string password = null, ScanCodeRegisterModel scanCodeRegisterModel = null, bool agreeTermsAndConditions = false, User.ExchangeData.Models.Results.CustomerBaseResult customerBase = null)
        {
            ClassId = "RegisterPage";
            InitializeComponent();
            // BindingContext comes from the XAML during InitializeComponent, so this cast only
            // works after that call.
            _vm = (RegisterViewModel)BindingContext;
            _vm.UnionId = userInfo?.UnionId;
            _vm.CustomerId.Value = userInfo?.Nick;
            _vm.HeaderIconUrl = userInfo?.HeadImgUrl;
            _vm.IsAgainRegister = loadRegisterInfo;
            _vm.UserName = userInfo?.Username;
            _vm.Password = password;
            _vm.Mobile.Value = userInfo?.Mobile;
            // True only when userInfo is non-null and its UnionId is non-empty.
            _vm.HasWechatInfo = string.IsNullOrEmpty(userInfo?.UnionId) ? false : true;
            _vm.ScanCodeRegisterModel = scanCodeRegisterModel;
            // Default value, replaced below whenever userInfo is present.
            _vm.Gender = MobileResources.Unknow;
            _vm.AgreeTermsAndConditions = agreeTermsAndConditions;
            if (customerBase!= null)
            {
                // A customer record forces re-registration even when loadRegisterInfo was false,
                // and its Uid replaces any UnionId taken from userInfo.
                _vm.IsAgainRegister = true;
                _vm.CustomerBase = customerBase;
                _vm.UnionId = customerBase.Uid;
            }
            if (userInfo != null)
            {
                // Matches on Sex as a string; with no match, Gender and SelectedSex become null,
                // overwriting the default.
                var sex = _vm.SexDic.FirstOrDefault(x => x.Id == userInfo.Sex.ToString());
                _vm.Gender = sex?.Value;
                _vm.SelectedSex.Value = sex;
            }
            if (scanCodeRegisterModel != null)
            {
                _vm.HasScanQrModel = true;
                // Only TypeId is needed to preselect the shop type, so the display text is left
                // empty.
                _vm.SelectedShopType.Value = new PickerItem<long, string>(scanCodeRegisterModel.TypeId, "");
            }
            _vm.CityFullName = userInfo?.Location;
            _vm.FocusTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Attached after every value is set, so PageAppearing sees the filled view model.
            Appearing += _vm.PageAppearing;
        }
    }
}
