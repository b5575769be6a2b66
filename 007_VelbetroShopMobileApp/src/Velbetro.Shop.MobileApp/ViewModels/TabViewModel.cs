using System.Threading.Tasks;
using ValleLia.Api.Client;
using ValleLia.Mobile.Forms;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Cart;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The base of the view models of pages that show the tab bar, with the cart count of its cart tab.
    /// </summary>
    public abstract class TabViewModel : AppViewModelBase
    {
        /// <summary>
        /// Asks the server for the cart count again, off the UI thread (only when signed in).
        /// </summary>
        protected void GetCartCount(bool animate = true)
        {
            if (App.Instance.LoginStatus != LoginStatus.SignedIn)
            {
                return;
            }

            Task.Run(async () => await CartCountWrapper.Instance.GetCartCountAsync(animate));
        }

        /// <summary>
        /// The number of lines in the cart, one for the whole app: the tab bars show it.
        /// </summary>
        public class CartCountWrapper : ExtendedBindableObject
        {
            private int _count;

            public static CartCountWrapper Instance { get; } = new CartCountWrapper();

            public int Count
            {
                get => _count;
                set => SetProperty(ref _count, value);
            }

            /// <summary>
            /// Gets the cart count from the server (<paramref name="animate"/>: the badge is animated on a phone; not here).
            /// </summary>
            public async Task GetCartCountAsync(bool animate)
            {
                var isSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false;
                await ApplicationManager.Current.GetClient<AppClient>().ProcessRequestAsync<ClientResponse<int>>(
                    new GetCartCountRequest(isSwitchAgency),
                    response =>
                    {
                        Count = response.Data;
                        return Task.CompletedTask;
                    });
            }
        }
    }
}
