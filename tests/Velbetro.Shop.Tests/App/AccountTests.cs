/*
 * Drives the whole app headless against a shared AppServer to check account flows: registering a
 * shop by user name or by a salesman's QR code, the order of the register form's rules, resetting
 * a password with an SMS code and changing it while signed in. Each test starts its own session
 * with AppSession.Start and acts on controls by their labels through TextScreen. Steps that wait
 * on the server are followed by UiLoop.RunUntil, bounded by AppSession.Timeout, on the page shown,
 * a loaded view model or DialogHost.Current. A dialog is dismissed with "tap 1" before the next
 * step.
 */
using Velbetro.Shop.MobileApp;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms.Internals;
using Xunit;

namespace Velbetro.Shop.Tests.MobileApp
{
    /// <summary>
    /// Tests in one xUnit collection share its fixture and do not run in parallel with each other,
    /// so every test here uses the same server and its store.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AccountTests
    {
        private readonly AppServer _server;

        public AccountTests(AppServer server)
        {
            _server = server;
        }

        /// <summary>
        /// From the login page: accepts the terms, gives the user name and the password; gives the register form once loaded.
        /// </summary>
        private static RegisterViewModel OpenRegisterForm(TextScreen screen, string userName)
        {
            // Ends on the form's page only after the server accepts the user name (the wait for
            // RegisterSetPasswordPage) and the form's company and department lists have loaded; a
            // taken name would leave the wait to time out.
            screen.Do("tap", "[button] Log in");
            screen.Do("tap", "[button] Register");
            screen.Do("tap", "[button] I accept");
            screen.Do("type", "[entry] User name", userName);
            screen.Do("tap", "[button] Next");
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is RegisterSetPasswordPage, AppSession.Timeout));
            screen.Do("type", "[entry] Password", "rahasia9");
            screen.Do("type", "[entry] Confirm password", "rahasia9");
            screen.Do("tap", "[button] Next");
            var form = AppSession.ShownViewModel<RegisterViewModel>();
            // The Department picker can only pick from OrgUnitViewModels, so callers may pick only
            // once both lists are filled.
            Assert.True(UiLoop.RunUntil(() => form.AllCompany.Count > 0 && form.OrgUnitViewModels.Count > 0, AppSession.Timeout));
            screen.Execute("show");
            return form;
        }

        /// <summary>
        /// Returns the message of the dialog that answers the register tap. The caller must dismiss
        /// it with "tap 1" before calling again, or the wait would return at once on the old
        /// dialog.
        /// </summary>
        private static string Register(TextScreen screen)
        {
            screen.Do("tap", "[button] Register now");
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            return DialogHost.Current.Message;
        }

        [Fact]
        public void Register_AddsAShopThatLogsIn()
        {
            var screen = AppSession.Start(_server);
            var form = OpenRegisterForm(screen, "081377700011");
            screen.Do("type", "[entry] Shop name", "Toko Maju Jaya");
            screen.Do("pick", "[picker] Department", "Warung");
            screen.Do("type", "[entry] Province", "DKI Jakarta");
            screen.Do("type", "[entry] City", "Jakarta Pusat");
            // Runs the image commands straight on the UI loop, then waits for exactly one e-shop
            // item and one shop photo, which the form's last rule needs.
            UiLoop.Run(() => form.SelectEshopImageCommand.Execute(null));
            UiLoop.Run(() => form.SelectShopImageCommand.Execute(null));
            Assert.True(UiLoop.RunUntil(() => form.Eshop.Items.Count == 1 && form.ShopPics.Count == 1, AppSession.Timeout));

            Assert.Equal(MobileResources.Shop_RegisterPage_Message_Success, Register(screen));
            // Dismissing the success dialog leads to the login page, where the new account signs
            // in with the password set in OpenRegisterForm.
            screen.Execute("tap 1");
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is LoginPage, AppSession.Timeout));
            screen.LogIn("rahasia9", "081377700011");
            Assert.True(UiLoop.RunUntil(() => App.Instance.LoginStatus == LoginStatus.SignedIn, AppSession.Timeout));

            var user = PropertyHelper.GetAppUserInfo();
            // Comparing one tuple shows all three values on a failure: the shop name becomes the
            // user's nick and the shop joins agency 2001.
            Assert.Equal(("081377700011", "Toko Maju Jaya", 2001L), (user.Mobile, user.Nick, user.AgencyId));
        }

        [Fact]
        public void RegisterByUserName_ATakenUserName_IsRefused()
        {
            var screen = AppSession.Start(_server);
            screen.Do("tap", "[button] Log in");
            screen.Do("tap", "[button] Register");
            screen.Do("tap", "[button] I accept");
            screen.Do("type", "[entry] User name", "toko01");
            screen.Do("tap", "[button] Next");

            // The server refuses toko01 as taken, and the app stays on the user-name page instead
            // of moving on.
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            Assert.Equal("The user name is taken.", DialogHost.Current.Message);
            Assert.IsType<RegisterByUserNamePage>(AppSession.ShownPage);
        }

        [Fact]
        public void RegisterForm_ChecksEachRuleInTurn()
        {
            var screen = AppSession.Start(_server);
            OpenRegisterForm(screen, "tokobaru");

            // Each tap reports only the first rule that fails, so the test fixes one rule at a
            // time in the form's order: name, shop type, agreement, province, city, photos.
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_Name, Register(screen));
            screen.Execute("tap 1");
            screen.Do("type", "[entry] Shop name", "Toko Baru");
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_ShopType, Register(screen));
            screen.Execute("tap 1");
            screen.Do("pick", "[picker] Department", "Toko");
            // The agreement box is ticked by default; tapping ☑ clears it so its rule fails, and
            // tapping ☐ ticks it again.
            screen.Do("tap", "[tap] ☑");
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_Agree, Register(screen));
            screen.Execute("tap 1");
            screen.Do("tap", "[tap] ☐");
            // A province the app does not know is refused; "jawa barat" in lower case then passes,
            // but "Jakarta Pusat" is not one of its cities, while "Kota Bandung" is.
            screen.Do("type", "[entry] Province", "Atlantis");
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_Province, Register(screen));
            screen.Execute("tap 1");
            screen.Do("type", "[entry] Province", "jawa barat");
            screen.Do("type", "[entry] City", "Jakarta Pusat");
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_City, Register(screen));
            screen.Execute("tap 1");
            screen.Do("type", "[entry] City", "Kota Bandung");
            Assert.Equal(MobileResources.Shop_RegisterPage_Message_Photos, Register(screen));
        }

        [Fact]
        public void RegisterByQrCode_TakesTheSalesmansShopTypeAndAgency()
        {
            var screen = AppSession.Start(_server);
            screen.SignIn("rahasia3", "sales01");
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[tap] Register QR code");
            var qrCode = AppSession.ShownViewModel<SalesmanQrcodeViewModel>();
            // Waits for both lists so the picks below find their items; after the three picks the
            // code is shown.
            Assert.True(UiLoop.RunUntil(() => qrCode.DeliveryShopCollection.Count == 2 && qrCode.ShopTypeCollection.Count == 3, AppSession.Timeout));
            screen.Do("pick", "[picker] Shop type", "Minimarket");
            screen.Do("pick", "[picker] Channel", "Toko Kelontong");
            screen.Do("pick", "[picker] Delivery shop", "Gudang Jakarta Pusat");
            Assert.True(qrCode.ShowQrCode);

            // A fresh session scans as a new, signed-out user. The scanner page is a text field
            // here: the typed text, once entered, is the scanned code.
            screen = AppSession.Start(_server);
            screen.Do("tap", "[button] Log in");
            screen.Do("tap", "[button] Register by QR code");
            screen.Do("type", "[entry] Scanned text", "hello");
            screen.Do("enter", "[entry] Scanned text");
            // The check of the scanned text needs no server, so the dialog is read at once; the
            // null-conditional makes a missing dialog fail the assertion instead of throwing.
            Assert.Equal(MobileResources.QRCodeReigster_Invalid, DialogHost.Current?.Message);
            screen.Execute("tap 1");
            screen.Do("tap", "[button] Register by QR code");
            screen.Do("type", "[entry] Scanned text", qrCode.QrCodeValue);
            screen.Do("enter", "[entry] Scanned text");
            screen.Do("tap", "[button] I accept");
            screen.Do("type", "[entry] User name", "warung02");
            screen.Do("tap", "[button] Next");
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            // With the code's agency, warung02 is refused as already registered there; a phone
            // number is then accepted.
            Assert.Equal("This user is already registered with this agency.", DialogHost.Current.Message);
            screen.Execute("tap 1");
            screen.Do("type", "[entry] User name", "081377700022");
            screen.Do("tap", "[button] Next");
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is RegisterSetPasswordPage, AppSession.Timeout));
            screen.Do("type", "[entry] Password", "rahasia9");
            screen.Do("type", "[entry] Confirm password", "rahasia9");
            screen.Do("tap", "[button] Next");

            var form = AppSession.ShownViewModel<RegisterViewModel>();
            // The form fills itself from the code: salesman 1003, agency 2001, delivery shop 5001
            // and the shop type Minimarket.
            Assert.True(UiLoop.RunUntil(() => form.SelectedCompany != null && form.SelectedOrgUnit?.Value == "Minimarket", AppSession.Timeout));
            Assert.Equal((1003L, 2001L, 5001L), (form.ScanCodeRegisterModel.SalesmanId, form.SelectedCompany.AgencyId, form.SelectedOutletBroker.Block.DeliveryShopId));
        }

        [Fact]
        public void ResetPassword_WithTheSmsCodeTheServerSent()
        {
            var screen = AppSession.Start(_server);
            // Returns the SMS the server sent for the reset, whose text carries the code.
            var sms = screen.RequestResetCode(_server, "warung02", "082134567890");
            Assert.Contains(sms.Code, sms.Text);
            screen.Do("type", "[entry] New password:", "ganti123");
            screen.Do("type", "[entry] New password again", "ganti123");

            // Always differs from the real code: 999998 when the real one is 999999, else 999999.
            screen.Do("type", "[entry] Verification code", sms.Code == "999999" ? "999998" : "999999");
            screen.Do("tap", "[button] Reset password");
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            Assert.Equal("The verification code is wrong or has expired.", DialogHost.Current.Message);
            screen.Execute("tap 1");
            screen.Do("type", "[entry] Verification code", sms.Code);
            screen.Do("tap", "[button] Reset password");
            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            Assert.Equal(MobileResources.ResetPasswordOk, DialogHost.Current.Message);
            screen.Execute("tap 1");
            Assert.True(UiLoop.RunUntil(() => AppSession.ShownPage is LoginPage, AppSession.Timeout));
            // Only the new password is given here, so signing in shows the reset reached the
            // server.
            screen.LogIn("ganti123", "warung02");
            Assert.True(UiLoop.RunUntil(() => App.Instance.LoginStatus == LoginStatus.SignedIn, AppSession.Timeout));
        }

        [Fact]
        public void ChangePassword_FromTheCentre()
        {
            var screen = AppSession.Start(_server);
            screen.SignIn("rahasia4", "agen01");
            screen.Do("tap", "[tab] Me");
            screen.Do("tap", "[tap] Change password");
            var change = AppSession.ShownViewModel<ChangePasswordViewModel>();
            // The view model loads the signed-in user's name first; typing before then could race
            // with that load.
            Assert.True(UiLoop.RunUntil(() => change.UserName == "agen01", AppSession.Timeout));
            screen.Do("type", "[entry] Current password", "rahasia4");
            screen.Do("type", "[entry] New password:", "ganti456");
            screen.Do("type", "[entry] New password again", "ganti456");
            screen.Do("tap", "[button] Change password");

            Assert.True(UiLoop.RunUntil(() => DialogHost.Current != null, AppSession.Timeout));
            Assert.Equal(MobileResources.ChangePasswordSuccess, DialogHost.Current.Message);
            // Reads the server's store directly to show the new password was saved there, not only
            // accepted by the app.
            Assert.Equal("ganti456", _server.Server.Store.FindCustomer("agen01").Password);
        }
    }
}
