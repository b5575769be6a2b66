/*
 * Checks one trade's payment. CheckProceedPaymentTradeAsync sends a single
 * CheckProceedTradeRequest through the client, stores the returned order in Trade on success, and
 * shows the error message as a toast on failure. A loading dialog and IsBusy cover the whole call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class XenditInvoiceViewModel : AppViewModelBase
    {
        private readonly IMobileClient client;

        public XenditInvoiceViewModel()
        {
            client = GetClient<AppClient>();
        }

        /// <summary>
        /// Gets the order as the last check of its payment found it.
        /// </summary>
        public TradeAndOrders Trade { get; private set; }

        /// <summary>
        /// Trade changes only on success, so after a failure it keeps the result of the previous
        /// check, which is null on first use.
        /// </summary>
        public async Task CheckProceedPaymentTradeAsync(long tradeId)
        {
            try
            {
                IsBusy = true;
                DialogService.ShowLoading(MobileResources.Loading);
                var request = new CheckProceedTradeRequest(tradeId);
                await client.TryRequestAsync(this, request, success =>
                {
                    Trade = success.Data;
                    return Task.CompletedTask;
                }, fails =>
                {
                    ShowToast(fails.ErrMsg);
                    return Task.CompletedTask;
                });
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. The finally block still clears IsBusy
                // and hides the dialog before the exception propagates.
                throw;
            }
            finally
            {
                IsBusy = false;
                DialogService.HideLoading();
                await Task.CompletedTask;
            }
        }
        
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
