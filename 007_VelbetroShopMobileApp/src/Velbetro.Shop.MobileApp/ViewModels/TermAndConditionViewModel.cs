using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The terms and conditions a shop accepts before it registers. Accepting goes on to the registration: with the
    /// WeChat user's details (<see cref="WeChatRegister"/>), else by user name (with the salesman and agency of a
    /// register QR code); shown from the menu (<see cref="GotoMenu"/>), accepting returns to it. Declining goes back.
    /// </summary>
    public class TermAndConditionViewModel : AppViewModelBase
    {
        private string _terms;

        public bool WeChatRegister { get; set; }

        public AppUserInfo UserInfo { get; set; }

        public ScanCodeRegisterModel ScanCodeRegister { get; set; }

        public bool GotoMenu { get; set; }

        public long SalemanId { get; set; }

        public long AgencyId { get; set; }

        public string Terms
        {
            get => _terms;
            private set => SetProperty(ref _terms, value);
        }

        public ICommand AcceptCommand => new Command(async () =>
        {
            if (WeChatRegister)
            {
                await NavigationHandler.PushAsync(new RegisterPage(UserInfo, false, null, ScanCodeRegister, true));
            }
            else if (GotoMenu)
            {
                await NavigationHandler.SetMainPageToHome();
            }
            else
            {
                await NavigationHandler.PushAsync(new RegisterByUserNamePage(true, SalemanId, AgencyId));
            }
        });

        public ICommand DeclineCommand => new Command(async () => await NavigationHandler.PopAsync());

        /// <summary>
        /// Loads the terms (the app's own text).
        /// </summary>
        public Task LoadAsync()
        {
            Terms = MobileResources.TermAndConditionPage_Terms;
            return Task.CompletedTask;
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
