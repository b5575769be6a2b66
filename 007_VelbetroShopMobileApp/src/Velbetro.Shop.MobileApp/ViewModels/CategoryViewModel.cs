/*
 * Loads the mall's primary categories, then the secondary categories of whichever primary one is
 * selected, and opens a secondary category's product list. InitAsync builds the primary list and
 * hands the selection to SelectAsync, which marks one primary category as selected and fills
 * SecondaryCollection. The Selected flags of PrimaryCollection are the shared state: InitAsync
 * reads them to keep the current choice across reloads, and SelectAsync reads them to drop answers
 * that arrive too late. Callers that are not signed in are identified by the saved channel rather
 * than the user.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Category;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The category page: the primary categories of the mall shown, and the secondary ones of the selected primary
    /// category; a secondary category opens its product list.
    /// </summary>
    public class CategoryViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        private ObservableCollection<CategoryItemViewModel> _primaryCollection = new ObservableCollection<CategoryItemViewModel>();
        private ObservableCollection<CategoryItemViewModel> _secondaryCollection = new ObservableCollection<CategoryItemViewModel>();
        private bool _hasSecondaryCategory;
        private bool _showLoginButton;

        public CategoryViewModel()
        {
            _mobileClient = GetClient<AppClient>();
            // A change of mall type reloads the whole page; because InitAsync reads the current
            // selection first, the same primary category stays selected if the new list still has
            // its id.
            EventBus.Current.MallTypeChanged += async (sender, mallType) => await InitAsync();
        }

        public ObservableCollection<CategoryItemViewModel> PrimaryCollection
        {
            get => _primaryCollection;
            set => SetProperty(ref _primaryCollection, value);
        }

        public ObservableCollection<CategoryItemViewModel> SecondaryCollection
        {
            get => _secondaryCollection;
            set => SetProperty(ref _secondaryCollection, value);
        }

        public bool HasSecondaryCategory
        {
            get => _hasSecondaryCategory;
            set => SetProperty(ref _hasSecondaryCategory, value);
        }

        public bool ShowLoginButton
        {
            get => _showLoginButton;
            set => SetProperty(ref _showLoginButton, value);
        }

        /// <summary>
        /// Selects the tapped primary category (the list's ItemTapped arguments) and loads its secondary categories.
        /// </summary>
        public ICommand SelectPrimaryCategoryCommand => new Command<ItemTappedEventArgs>(async args =>
        {
            // Tapping the category that is already selected does nothing, so its secondary list is
            // not requested again.
            if (args?.Item is CategoryItemViewModel category && !category.Selected)
            {
                await SelectAsync(category);
            }
        });

        public ICommand GotoProductListPageCommand => new Command<CategoryItemViewModel>(async category =>
        {
            await NavigationHandler.PushAsync(new GroupProductPage(category.Id, category.Name, category.Type));
        });

        public ICommand GotoLoginPageCommand => new Command(async () => await NavigationHandler.PushAsync(new LoginPage()));

        /// <summary>
        /// Loads the primary categories and the secondary ones of the selected (at first the first) one.
        /// </summary>
        public async Task InitAsync()
        {
            ShowLoginButton = App.Instance.LoginStatus != LoginStatus.SignedIn;
            var user = PropertyHelper.GetAppUserInfo();
            var channel = PropertyHelper.GetChannel();
            // A caller who is not signed in is identified by the saved channel's ids, each sent as
            // 0 when no channel is saved.
            var request = ShowLoginButton
                ? new GetPrimaryCategoryListRequest(GlobalSettings.MallType, channel?.HeadCId ?? 0, channel?.BranchCId ?? 0, channel?.AgencyId ?? 0, channel?.Id ?? 0)
                : new GetPrimaryCategoryListRequest(GlobalSettings.MallType, user.HeadCId, user.BranchCId, user.AgencyId, user.ChannelId, user.IsSwitchAgency);
            // The selection is read before PrimaryCollection is replaced, because the new items
            // all start unselected.
            var selectedId = PrimaryCollection.FirstOrDefault(c => c.Selected)?.Id;

            await _mobileClient.TryRequestAsync<ClientResponse<MallGroupInfoResult>>(this, request, async response =>
            {
                PrimaryCollection = new ObservableCollection<CategoryItemViewModel>((response.Data?.Groups ?? new List<GroupResult>())
                    .Select(g => new CategoryItemViewModel { Id = g.Id, Name = g.Name, Image = g.ImgUrl }));
                // Example: if the selected id was 7 and the new list holds ids 3, 7 and 9,
                // category 7 is selected again; if 7 is gone, category 3 is selected; an empty
                // list selects nothing.
                var selected = PrimaryCollection.FirstOrDefault(c => c.Id == selectedId) ?? PrimaryCollection.FirstOrDefault();
                if (selected != null)
                {
                    await SelectAsync(selected);
                }
                else
                {
                    // With no primary categories, the previous secondary list is cleared so that
                    // it does not stay on screen.
                    SecondaryCollection = new ObservableCollection<CategoryItemViewModel>();
                    HasSecondaryCategory = false;
                }
            });
        }

        private async Task SelectAsync(CategoryItemViewModel category)
        {
            foreach (var item in PrimaryCollection)
            {
                // Exactly one primary item ends up selected, and the later check for late answers
                // depends on this.
                item.Selected = item == category;
            }

            // Only a signed-in caller is identified by user info; every other login status falls
            // back to the saved channel.
            var user = App.Instance.LoginStatus == LoginStatus.SignedIn ? PropertyHelper.GetAppUserInfo() : null;
            var request = user != null
                ? new GetSecondaryCategoryListRequest(category.Id, user.AgencyId, user.ChannelId, user.IsSwitchAgency)
                : new GetSecondaryCategoryListRequest(category.Id, PropertyHelper.GetChannel()?.AgencyId ?? 0, PropertyHelper.GetChannel()?.Id ?? 0);
            await _mobileClient.TryRequestAsync<ClientResponse<List<GroupVarietyResult>>>(this, request, response =>
            {
                // An answer is dropped when another category has been tapped since, or when a
                // reload has replaced the list. For example, if A is tapped and then B before A's
                // answer arrives, A is no longer selected, so A's answer cannot overwrite B's
                // list.
                if (!category.Selected || !PrimaryCollection.Contains(category))
                {
                    return Task.CompletedTask;
                }

                SecondaryCollection = new ObservableCollection<CategoryItemViewModel>((response.Data ?? new List<GroupVarietyResult>())
                    .Select(g => new CategoryItemViewModel { Id = g.Id, Name = g.Name, Image = g.ImgUrl, Type = g.Type }));
                HasSecondaryCategory = SecondaryCollection.Count > 0;
                return Task.CompletedTask;
            });
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
