/*
 * Collects a complaint text from the dealer, checks that it is not empty, and submits it through
 * the app client as a new complaint record. Content is the only entry passed to AddValidity, and
 * the commit command uses IsValid and IsBusy to decide whether to send. After a successful commit,
 * an alert is shown, and its action pops the current page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.AgencyComplain;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class DealerComplainCreateViewModel : AppViewModelBase
    {
        private readonly IMobileClient _client;

        public DealerComplainCreateViewModel()
        {
            _client = GetClient<AppClient>();
            // Content starts with one rule that rejects null or empty text, using
            // MobileResources.EmptyInvalidTip as its message.
            Content = new ValidatableObject<string>(new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.EmptyInvalidTip });
        }

        #region 视图属性

        public ValidatableObject<string> Content { get; set; }

        #endregion

        #region Command

        public ICommand CommitCommand
        {
            // The getter builds a new Command each time it is read.
            get => new Command(async () =>
            {
                // Nothing is sent while validation fails or while IsBusy is set.
                if (!IsValid || IsBusy)
                    return;
                // CreateTime is the device's local time at the moment of commit.
                AgencyComplainInfo info = new AgencyComplainInfo()
                {
                    Content = Content.Value,
                    CreateTime = DateTime.Now,
                };
                CreateAgencyComplainRequest request = new CreateAgencyComplainRequest(info);
                await _client.TryRequestAsync(this, request, async success =>
                {
                    AlertConfig config = new AlertConfig
                    {
                        Message = MobileResources.CommitSuccess,
                        OnAction = async () =>
                        {
                            await NavigationHandler.PopAsync(true);
                        }
                    };
                    // Dismissing the alert triggers OnAction, which pops the page with animation.
                    DialogService.Alert(config);
                    // No other work is awaited here, so awaiting a completed task only keeps the
                    // async lambda well-formed.
                    await Task.CompletedTask;
                }, null, null, true);
            });
        }

        #endregion

        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(Content);
        }
    }
}
