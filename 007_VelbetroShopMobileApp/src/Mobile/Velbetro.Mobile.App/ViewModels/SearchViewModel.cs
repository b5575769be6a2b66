/*
 * Backs the search screen: it holds the keyword being typed, shows recent and popular keywords,
 * and opens a results page for a chosen term. The constructor seeds both keyword lists from values
 * cached in Application.Current.Properties, so the screen has something to show before any request
 * returns. GetSearchKeywords then fetches fresh lists and writes them back into that same cache
 * for the next instance to read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Search;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class SearchViewModel : ViewModelBase
    {
        private readonly IMobileClient client;
        private ValidatableObject<string> keyword;

        public ValidatableObject<string> Keyword
        {
            get
            {
                return keyword;
            }
            set
            {
                this.SetProperty(ref keyword, value);
            }
        }

        /// <summary>
        /// Stays null when nothing is cached under "recentKeywords" and no signed-in fetch has
        /// completed.
        /// </summary>
        public List<string> recentKeywords;

        public List<string> RecentKeywords
        {
            get{ return recentKeywords; }
        }

        public List<string> hotKeywords;

        public List<string> HotKeywords
        {
            get { return hotKeywords; }
        }


        /// <summary>
        /// Runs the not-empty rule set up in the constructor against the current keyword.
        /// </summary>
        public ICommand ValidateKeywordCommand => new Command(
            execute: () =>
            {
                keyword.Validate();
            });

        public ICommand GoBackCommand => new Command(
            execute: async () =>
            {
                await NavigationHandler.PopAsync(true);
            });

        public ICommand SearchCommand => new Command(
            execute: async (object objKeyword) =>
            {
                // A keyword passed as the command parameter, such as a tapped list entry, wins
                // over the typed text; with no parameter the typed value is used.
                string searchText = (string)objKeyword ?? keyword.Value;
                // Blank or whitespace-only text opens no page.
                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    await NavigationHandler.PushAsync(new SearchResultPage(searchText), true);
                }
            });

        public SearchViewModel()
        {
            this.client = GetClient<AppClient>();

            this.keyword = new ValidatableObject<string>(
                new IValidationRule<string>[] { new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.KeywordCannotBeEmpty} });

            // The casts assume these entries were stored as List<string> by GetSearchKeywords.
            if (Application.Current.Properties.ContainsKey("recentKeywords"))
            {
                this.recentKeywords = (List<string>)Application.Current.Properties["recentKeywords"];
            }

            if (Application.Current.Properties.ContainsKey("hotKeywords"))
            {
                this.hotKeywords = (List<string>)Application.Current.Properties["hotKeywords"];
            }

        }

        /// <summary>
        /// Starts both requests without awaiting them, so the lists update later as each response
        /// arrives.
        /// </summary>
        public void GetSearchKeywords()
        {
            // Recent keywords are fetched only for a signed-in user; popular keywords are always
            // requested.
            if (App.Instance.LoginStatus == LoginStatus.SignedIn)
            {
                client.ProcessRequestAsync(new GetSearchLogRequest(),
                    async response =>
                    {
                        // The field is set directly, so the property name is passed in for the
                        // change notification.
                        this.SetProperty(ref recentKeywords, response.Data, nameof(RecentKeywords));
                        Application.Current.Properties["recentKeywords"] = recentKeywords;
                        await Task.CompletedTask;
                    });
            }
            client.ProcessRequestAsync(new GetSearchKeywordsRequest(),
                async response =>
                {
                    this.SetProperty(ref hotKeywords, response.Data, nameof(HotKeywords));
                    Application.Current.Properties["hotKeywords"] = hotKeywords;
                    await Task.CompletedTask;
                });
        }

        /// <summary>
        /// Adds the keyword to the validities list, so it is checked with the rest of this view
        /// model's validation.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(this.keyword);
        }
    }
}
