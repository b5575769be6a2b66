// Part of the stand-in for the shop's back end (not in this code): the endpoints of checkout and payment (placing an
// order from the cart or the flash sale, confirming it with a voucher, its delivery price by address, submitting
// it), of Xendit's invoice pages and the check of their payment, of the customer's address book, and of the agency's
// bank accounts and credit periods. The rules are the Store's (Store.Checkout.cs).
using System;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using ValleLia.Data;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapCheckout(WebApplication app, Store store)
        {
            MapForCustomer<AddProductToCar>(app, store, "/ShoppingCar/Buy", (customer, products) =>
            {
                var (tradeId, error) = store.PlaceOrder(customer, products, DateTime.Now);
                return Answer(error, () => Ok(tradeId));
            });
            MapForCustomer<AddProductToCar>(app, store, "/ShoppingCar/MiaoshaBuy", (customer, products) =>
            {
                var (tradeId, error) = store.PlaceFlashSaleOrder(customer, products, DateTime.Now);
                return Answer(error, () => Ok(tradeId));
            });
            foreach (var url in new[] { "/BuyerTrade/ConfirmTrade", "/BuyerTrade/ConfirmTradeByFeeConfiguration" })
            {
                MapForCustomer<ConfirmTradeModel>(app, store, url, (customer, model) =>
                {
                    var trade = store.ConfirmTrade(customer, model, DateTime.Now);
                    return trade == null ? Fail("400", "The order does not exist.") : Ok(trade);
                });
            }
            MapForCustomer<TradeExpandUpdateModel>(app, store, "/BuyerTrade/UpdateDeliveryPriceByAddress", (customer, model) =>
                Answer(store.UpdateDeliveryPrice(customer, model), Ok));
            MapForCustomer<SubmitTradeModel>(app, store, "/BuyerTrade/SubmitTrade", (http, customer, model) =>
                InvoiceAnswer(http, model, store.SubmitTrade(customer, model, DateTime.Now)));
            MapForCustomer<long>(app, store, "/BuyerTrade/CheckProceedPayment", (customer, tradeId) =>
            {
                var trade = store.GetTradeDetail(customer, tradeId);
                return trade == null ? Fail("400", "The order does not exist.") : Ok(trade);
            });
            // Xendit's invoice page, as the app's web view shows it.
            app.MapGet("/xendit/invoices/{id}", (HttpContext http, string id) =>
            {
                var trade = store.GetInvoice(id);
                if (trade == null)
                {
                    return Results.NotFound();
                }
                var status = trade.Trade.XenditInvoiceStatusName == Store.InvoicePaid ? Store.InvoicePaid : "UNPAID";
                var amount = Store.Money(trade.Trade.TradeExpand.TotalPrice + trade.Trade.TradeExpand.AdditionalFee);
                var html = $"<html><body><h1>Xendit invoice</h1><p>Order {trade.Trade.Id:D8}</p><p>Amount: {WebUtility.HtmlEncode(amount)}</p>"
                    + $"<p>Status: {status}</p><a href=\"{InvoiceUrl(http, id)}\">Refresh</a></body></html>";
                return Results.Content(html, "text/html");
            });

            MapForCustomer<object>(app, store, "/Customer/GetLstCustomerAddressByCustomerId", (customer, _) => Ok(store.GetAddresses(customer)));
            MapForCustomer<AddressParameter>(app, store, "/Customer/UpdateCustomerAddress", (customer, parameter) =>
            {
                var error = store.UpdateAddress(customer, parameter);
                return Ok(new CommonResult { IsSuccess = error == null, Message = error });
            });
            MapForCustomer<bool>(app, store, "/Agency/GetBankAccounts", (customer, _) => Ok(store.GetBankAccounts(customer)));
            MapForCustomer<object>(app, store, "/Agency/GetCreditPeriods", (customer, _) => Ok(store.GetCreditPeriods(customer)));
            MapForCustomer<long>(app, store, "/Agency/GetCreditPeriod", (customer, id) =>
            {
                var period = store.GetCreditPeriods(customer).Find(p => p.Id == id);
                return period == null ? Fail("400", "The credit period does not exist.") : Ok(period);
            });
        }

        /// <summary>
        /// The answer to an order submitted or paid again: its invoice's page, if any, or why it cannot.
        /// </summary>
        private static JsonData InvoiceAnswer(HttpContext http, SubmitTradeModel model, (string InvoiceId, string Error) invoice) => Ok(new CommonResult<SubmitTradeResult>
        {
            IsSuccess = invoice.Error == null,
            Message = invoice.Error,
            Data = invoice.Error == null ? new SubmitTradeResult { TradeId = model.TradeId, XenditInvoicesURL = invoice.InvoiceId == null ? null : InvoiceUrl(http, invoice.InvoiceId) } : null
        });

        private static string InvoiceUrl(HttpContext http, string invoiceId) => $"{http.Request.Scheme}://{http.Request.Host}/xendit/invoices/{invoiceId}";
    }
}
