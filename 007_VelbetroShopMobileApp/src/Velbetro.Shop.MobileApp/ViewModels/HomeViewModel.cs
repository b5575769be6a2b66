/*
 * Builds the home screen. Initialize shows the login button or the switch button according to the
 * login state. It fills a shelf query from the stored user when signed in, or from the stored
 * channel otherwise, then requests the shelf modules. BuildHtml turns each module's JSON config
 * into an HTML section of encoded links that the page's web view shows against BaseUrl. A mall
 * change reported on the app-wide EventBus runs Initialize again.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Shelf;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Services;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The home page: the shelf of the user's agency (the head company's modules and its own) shown as HTML in a
    /// web view, whose links the page hands to ShelfFilterHelper; a login button for visitors and an agency switch
    /// button for customers.
    /// </summary>
    public class HomeViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private string _html;
        private bool _showLoginButton;
        private bool _showSwitchButton;

        public HomeViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            // The platform's local web content (images and scripts the HTML may name); none without a platform.
            BaseUrl = DependencyService.Get<IBaseUrlService>()?.Get();
            // The handler ties this view model to the app-wide bus, so each change of mall reloads
            // the shelf.
            EventBus.Current.MallTypeChanged += (sender, mallType) => Initialize();
        }

        public string Html
        {
            get => _html;
            set => SetProperty(ref _html, value);
        }

        public string BaseUrl { get; }

        public bool ShowLoginButton
        {
            get => _showLoginButton;
            set => SetProperty(ref _showLoginButton, value);
        }

        public bool ShowSwitchButton
        {
            get => _showSwitchButton;
            set => SetProperty(ref _showSwitchButton, value);
        }

        public ICommand GotoLoginPageCommand => new Command(async () => await NavigationHandler.PushAsync(new LoginPage()));

        public ICommand GotoSwitchPageCommand => new Command(async () => await NavigationHandler.PushAsync(new AgencyAssignmentPage()));

        /// <summary>
        /// Shows the buttons for the login state and loads the shelf again.
        /// </summary>
        public async void Initialize()
        {
            // Visitors get the login button, and signed-in users the switch button.
            var signedIn = App.Instance.LoginStatus == LoginStatus.SignedIn;
            ShowLoginButton = !signedIn;
            ShowSwitchButton = signedIn;

            var query = new MallHomeShelfQuery();
            var user = PropertyHelper.GetAppUserInfo();
            var channel = PropertyHelper.GetChannel();
            // A signed-in user's own ids, including IsSwitchAgency, take precedence. Otherwise the
            // stored channel's ids are used; with neither, the query keeps its defaults.
            if (signedIn && user != null)
            {
                query.HeadCId = user.HeadCId;
                query.BranchCId = user.BranchCId;
                query.AgencyId = user.AgencyId;
                query.ChannelId = user.ChannelId;
                query.IsSwitchAgency = user.IsSwitchAgency;
            }
            else if (channel != null)
            {
                query.HeadCId = channel.HeadCId;
                query.BranchCId = channel.BranchCId;
                query.AgencyId = channel.AgencyId;
                // The channel's own Id serves as the channel id.
                query.ChannelId = channel.Id;
            }

            // Html is replaced only when the request succeeds; on failure the previous page stays.
            await _mobileClient.TryRequestAsync<ClientResponse<List<ShelfTemplateModuleViewModel>>>(this, new GetShelfTemplateRequest(query), response =>
            {
                Html = BuildHtml(response.Data);
                return System.Threading.Tasks.Task.CompletedTask;
            }, busyIndicator: true);
        }

        /// <summary>
        /// One section per module (its config: a title and items with a title, an image, a price and a link).
        /// </summary>
        private static string BuildHtml(List<ShelfTemplateModuleViewModel> modules)
        {
            var html = new StringBuilder("<html><body>");
            foreach (var module in modules ?? new List<ShelfTemplateModuleViewModel>())
            {
                // A null or empty config becomes an empty object, so the module still gives an
                // empty section. Malformed JSON makes JObject.Parse throw.
                var config = string.IsNullOrEmpty(module.Config) ? new JObject() : JObject.Parse(module.Config);
                html.Append("<section>");
                // A missing title casts to null and is skipped.
                var title = (string)config["title"];
                if (!string.IsNullOrEmpty(title))
                {
                    html.Append("<h3>").Append(WebUtility.HtmlEncode(title)).Append("</h3>");
                }
                // A missing items entry becomes an empty array. Otherwise each child token is
                // treated as one link.
                foreach (var item in config["items"] ?? new JArray())
                {
                    // Every value is HTML-encoded before it is inserted, so quotes or angle
                    // brackets in the data stay text inside the attribute. A missing link gives an
                    // empty href.
                    html.Append("<a href=\"").Append(WebUtility.HtmlEncode((string)item["link"])).Append("\">");
                    var image = (string)item["img_url"];
                    if (!string.IsNullOrEmpty(image))
                    {
                        html.Append("<img src=\"").Append(WebUtility.HtmlEncode(image)).Append("\"/>");
                    }
                    html.Append(WebUtility.HtmlEncode((string)item["title"]));
                    if (item["price"] != null)
                    {
                        // The price passes through the currency format, then
                        // ProductPriceHelper.Display, and is encoded last.
                        html.Append(' ').Append(WebUtility.HtmlEncode(ProductPriceHelper.Display(((decimal)item["price"]).ToCurrencyString())));
                    }
                    html.Append("</a>");
                }
                html.Append("</section>");
            }
            // Closes the document even when there are no modules, giving an empty body.
            return html.Append("</body></html>").ToString();
        }

        /// <summary>
        /// The home page adds no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
