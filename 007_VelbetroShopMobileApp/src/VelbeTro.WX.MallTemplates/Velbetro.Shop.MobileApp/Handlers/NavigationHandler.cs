/*
 * Wraps page navigation in static helpers built around App.Root, whose Children are addressed by
 * the page-index constants below. Pushes and pops go to the selected child's stack when the main
 * page is a MultiNavigationPages, and otherwise to the main page's own stack. PushAsync keeps a
 * counter and a restart flag across calls and uses them to drop some LoginPage pushes. Switching
 * to the cart or center child while not signed in does not switch at once: it pushes a LoginPage
 * that is handed the switch as a callback.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Views;
using ValleLia.Xamarin.Controls;
using Acr.UserDialogs;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Handlers
{
    public static class NavigationHandler
    {
        /// <summary>
        /// Indices into App.Root.Children and SetCurrent; SetMainPageTo treats any index above
        /// CATEGORY_PAGE_INDEX as needing a signed-in user.
        /// </summary>
        public const int HOME_PAGE_INDEX = 0;
        public const int CATEGORY_PAGE_INDEX = 1;
        public const int CART_PAGE_INDEX = 2;
        public const int CENTER_PAGE_INDEX = 3;

        /// <summary>
        /// When set, the next PushAsync of a LoginPage is dropped instead of pushed, and both the
        /// flag and the counter are reset.
        /// </summary>
        public static bool isRestartApp = false;

        /// <summary>
        /// Counts LoginPage pushes since the last reset, starting at 1, so a value above 1 means a
        /// login page has already gone through PushAsync.
        /// </summary>
        private static int countIndex = 1; //计数

        public static NavigationPage GenerateNavigationPage(Page page)
        {
            var np = new NavigationPage(page);
            np.BarTextColor = Color.White;
            return np;
        }

        /// <summary>
        /// Removes the page just beneath the top of the current stack, so the next pop goes back
        /// two levels: [A, B, C] becomes [A, C]. A single-page stack is left alone.
        /// </summary>
        public static void RemoveLastButOnePage()
        {
            var navigation = App.Root.CurrentPage.Navigation;
            int count = navigation.NavigationStack.Count;
            if (count > 1)
            {
                navigation.RemovePage(navigation.NavigationStack[count - 2]);
            }
        }


        /// <summary>
        /// Removes pages between the root and the top, walking down from the one under the top, and
        /// never removes index 0. For [A, B, C, D] it removes C then B, leaving [A, D]; with
        /// previousPage only C goes, giving [A, B, D].
        /// </summary>
        public static void RemovePageWithTakeLastButOnePage(bool previousPage = false)
        {
            var navigation = App.Root.CurrentPage.Navigation;
            int count = navigation.NavigationStack.Count;
            if (count > 1)
            {
                for (int i =  count - 2; i > 0; i--)
                {
                    navigation.RemovePage(navigation.NavigationStack[i]);
                    //是否为上一页
                    if(previousPage){
                        break;
                    }
                }
            }
        }


        public static async Task PushAsync(Page page, bool animated = true)
        {
            if (isRestartApp && page is LoginPage)
            {
                isRestartApp = false;
                countIndex = 1;
                return;
            }

            // A further LoginPage push is dropped, and the counter reset, when the stack already
            // holds a LoginPage or when App.Root is null, because the null-propagated check then
            // compares null with false.
            if (countIndex > 1 && page is LoginPage && App.Root?.CurrentPage.Navigation.NavigationStack.Any(p => p is LoginPage) != false)
            {
                countIndex = 1;
                return;
            }
           
            if (isRestartApp && page is LoginPage && countIndex == 1)
            {
                await PushPageAsync(page, animated);
                countIndex++;
            }
            else
            {
                // Only LoginPage pushes advance the counter; other pages are pushed as they come.
                if (page is LoginPage)
                {
                    countIndex++;
                }
                await PushPageAsync(page, animated);
            }

        }

        public static async Task PushPageAsync(Page page, bool animated = true)
        {
            if (Application.Current.MainPage is MultiNavigationPages)
            {
                await App.Root.CurrentPage.Navigation.PushAsync(page, animated);
            }
            else
            {
                await Application.Current.MainPage.Navigation.PushAsync(page);
            }
        }
        
        public static async Task PushModalAsync(Page page, bool animated = true)
        {
            await App.Root.CurrentPage.Navigation.PushModalAsync(page, animated);
        }

        public static async Task PopAsync(bool animated = true)
        {
            if (Application.Current.MainPage is MultiNavigationPages)
            {
                await App.Root.CurrentPage.Navigation.PopAsync(animated);
            }
            else
            {
                await Application.Current.MainPage.Navigation.PopAsync();
            }
        }

        public static async Task PopModalAsync(bool animated = true)
        {
            await App.Root.CurrentPage.Navigation.PopModalAsync(animated);
        }

        public static async Task NavigateToCart()
        {
            await PushAsync(new CartPage(false));
        }

        /// <summary>
        /// With refresh, the home stack is rebuilt around a fresh HomePage before home is selected;
        /// otherwise the existing home stack is popped to its root and the home-appeared event is
        /// raised.
        /// </summary>
        public static async Task SetMainPageToHome(bool refresh = false)
        {
            if (refresh)
            {
                await RefreshHome();
                App.Root.SetCurrent(HOME_PAGE_INDEX);
            }
            else
            {
                await SetMainPageTo("HomePage", HOME_PAGE_INDEX);
                EventBus.Current.RaiseHomeAppeared(null);
            }
        }

        public static async Task RefreshHome()
        {
            // PopAllTo puts the new HomePage under every current page and pops to it without
            // animation, so the stack ends as that page alone.
            await App.Root.Children[HOME_PAGE_INDEX].Navigation.PopAllTo(new HomePage());
        }

        public static async Task SetMainPageToCategory()
        {
             await SetMainPageTo("CategoryPage", CATEGORY_PAGE_INDEX);
        }

        public static async Task SetMainPageToCart()
        {
            await SetMainPageTo("CartPage", CART_PAGE_INDEX);
        }

        public static async Task SetMainPageToCenter()
        {
            await SetMainPageTo("CenterPage", CENTER_PAGE_INDEX);       
        }

        private static async Task SetMainPageTo(string classId, int index)
        {
            // The switch is wrapped in a delegate so it can either run now or be handed to the
            // LoginPage.
            Func<Task> action = async () =>
            {
                // page is the child selected before the switch. If its root already has this
                // ClassId, it is just popped to its root; otherwise the target index is selected
                // and the previously selected child is popped back to its root.
                var page = App.Root.CurrentPage;
                if (page.RootPage.ClassId == classId)
                {
                    await page.PopToRootAsync();
                }
                else
                {
                    App.Root.SetCurrent(index);
                    if (page.Navigation.NavigationStack.Count > 1)
                    {
                        await page.PopToRootAsync();
                    }
                }
            };

            // Cart and center (indices 2 and 3) need a signed-in user. A loading mask is shown for
            // half a second, and the login page is then pushed through PushAsync, so the LoginPage
            // rules there apply.
            if (index > CATEGORY_PAGE_INDEX && App.Instance.LoginStatus != Seedwork.LoginStatus.SignedIn)
            {
                UserDialogs.Instance.ShowLoading(MobileResources.PleaseWait,MaskType.Black);
                await Task.Delay(500);
                var loginPage = new LoginPage(action);
                UserDialogs.Instance.HideLoading();
                await PushAsync(loginPage);
            }
            else
            {
                await action();
            }
        }

        /// <summary>
        /// Inserting the page before the first entry makes it the new root, and PopToRootAsync then
        /// drops everything above it. A null navigation or page leaves the stack untouched.
        /// </summary>
        public static async Task PopAllTo(this INavigation navigation, Page page)
        {
            if (navigation == null || page == null)
            {
                return;
            }

            navigation.InsertPageBefore(page, navigation.NavigationStack.First());
            await navigation.PopToRootAsync(false);
        }


        public static async Task PopAllTo(string pageName)
        {
            INavigation navigation;
            if (Application.Current.MainPage is MultiNavigationPages)
            {
                navigation = App.Root.CurrentPage.Navigation;
            }
            else
            {
                navigation = Application.Current.MainPage.Navigation;
            }

            // Pops only when a page whose type name equals pageName is on the stack. The loop pops
            // from the top until it meets that page but never below index 2, so the first two
            // pages stay. For [Root, A, B, C] and "A" it pops C and B, leaving [Root, A].
            if (navigation.NavigationStack.FirstOrDefault(x => x.GetType().Name.Equals(pageName)) != null)
            {
                var count = navigation.NavigationStack.Count - 1;
                for (int i = count; i > 1; i--)
                {
                    if (!navigation.NavigationStack[i].GetType().Name.Equals(pageName))
                    {
                        await navigation.PopAsync();
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
    }
}
