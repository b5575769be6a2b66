/*
 * Keeps a list of the agency's bank accounts with one of them marked as chosen. The constructor
 * stores the earlier choice. LoadDataAsync replaces the list and marks the entry whose Id equals
 * that choice. SelectCommand then moves the mark to the tapped row. Selected reads the choice back
 * as the first marked item, or null when no item is marked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Request.Agency;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The bank accounts of the agency the customer buys from (BankAccountsPopupPage), one of them chosen: the one
    /// given at first, then the one tapped.
    /// </summary>
    public class SelectBankAccountViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;
        /// <summary>
        /// May be null; then no loaded entry starts marked.
        /// </summary>
        private readonly AgencyBankAccountResult _selected;

        public SelectBankAccountViewModel(AgencyBankAccountResult selected)
        {
            _mobileClient = GetClient<AppClient>();
            _selected = selected;
        }

        public bool Loaded { get; private set; }

        public ObservableCollection<BankAccountItem> Accounts { get; } = new ObservableCollection<BankAccountItem>();

        /// <summary>
        /// Worked out on each read instead of being stored, so it always reflects the current
        /// marks.
        /// </summary>
        public BankAccountItem Selected => Accounts.FirstOrDefault(account => account.Selected);

        /// <summary>
        /// Chooses the account tapped (the list's ItemTapped).
        /// </summary>
        public ICommand SelectCommand => new Command<ItemTappedEventArgs>(args =>
        {
            foreach (var account in Accounts)
            {
                // Compares by reference with the tapped item, so every other entry is unmarked in
                // the same pass.
                account.Selected = account == args.Item;
            }
        });

        public async Task LoadDataAsync()
        {
            var isSwitchAgency = PropertyHelper.GetAppUserInfo()?.IsSwitchAgency ?? false;
            // The switch-agency flag comes from the saved user info and is false when there is
            // none.
            await _mobileClient.TryRequestAsync<ClientResponse<List<AgencyBankAccountResult>>>(this, new GetBankAccountListRequest(isSwitchAgency), response =>
            {
                Accounts.Clear();
                foreach (var account in response.Data ?? new List<AgencyBankAccountResult>())
                {
                    // Matched by Id. For example, if the earlier choice has Id 7, only entries
                    // with Id 7 start marked. A null earlier choice marks nothing.
                    Accounts.Add(new BankAccountItem(account) { Selected = account.Id == _selected?.Id });
                }
                // Set only after a successful load; it stays false when the request fails.
                Loaded = true;
                return Task.CompletedTask;
            }, busyIndicator: true);
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        /// <summary>
        /// A bank account of the list: its bank, number and holder's name, and whether it is chosen.
        /// </summary>
        public class BankAccountItem : ExtendedBindableObject
        {
            /// <summary>
            /// Changed through SetProperty so bound views update when a tap moves the mark.
            /// </summary>
            private bool _selected;

            public BankAccountItem(AgencyBankAccountResult account)
            {
                BankAccount = account;
            }

            public AgencyBankAccountResult BankAccount { get; }

            public string Bank => BankAccount.Bank;

            public string Number => BankAccount.AccountId;

            public string Name => BankAccount.Name;

            public bool Selected
            {
                get => _selected;
                set => SetProperty(ref _selected, value);
            }
        }
    }
}
