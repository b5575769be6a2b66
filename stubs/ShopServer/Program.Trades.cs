// Part of the stand-in for the shop's back end (not in this code): the endpoints of "my orders" (the list by
// status and its counts, an order's details, confirm receipt, close, complete, pay again by Xendit, the delivery's
// positions), of uploading images, and of evaluating an order. The rules are the Store's (Store.Trades.cs).
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

namespace ShopServer
{
    public static partial class ShopServerApp
    {
        private static void MapTrades(WebApplication app, Store store)
        {
            MapForCustomer<TradeListQuery>(app, store, "/BuyerTrade/TradeList", (customer, _) => Ok(store.GetTradeCounts(customer)));
            MapForCustomer<TradeListQuery>(app, store, "/BuyerTrade/TradeListAjax", (customer, query) =>
                Ok(store.GetTrades(customer, query ?? new TradeListQuery { TradeStatus = Store.AllTradeStatuses })));
            MapForCustomer<TradeModel>(app, store, "/BuyerTrade/TradeDetail", (customer, model) =>
            {
                var trade = store.GetTradeDetail(customer, model?.TradeId ?? 0);
                return trade == null ? Fail("400", "The order does not exist.") : Ok(trade);
            });
            MapForCustomer<long>(app, store, "/BuyerTrade/ConfirmGoods", (customer, tradeId) => Answer(store.ConfirmReceipt(customer, tradeId), Ok));
            MapForCustomer<CloseTradeModel>(app, store, "/BuyerTrade/CloseTrade", (customer, model) =>
                Answer(store.CloseTrade(customer, model?.TradeId ?? 0, DateTime.Now), Ok));
            MapForCustomer<long>(app, store, "/BuyerTrade/CompleteBuyerTrade", (customer, tradeId) =>
                Answer(store.CompleteTrade(customer, tradeId, DateTime.Now), Ok));
            // The invoice is Xendit's (a billing service): the stand-in makes one; only a test's own call (Store.PayInvoice) marks it paid.
            MapForCustomer<SubmitTradeModel>(app, store, "/BuyerTrade/TradeRePayXenditInvoice", (http, customer, model) =>
                InvoiceAnswer(http, model, store.CreateRepayInvoice(customer, model?.TradeId ?? 0)));
            MapForCustomer<long>(app, store, "/BuyerTrade/TradeInMap", (customer, tradeId) =>
            {
                var (position, error) = store.GetTradePosition(customer, tradeId);
                return Answer(error, () => Ok(position));
            });

            // Also a visitor's, who registers with photos.
            Map<List<UploadFileInfo>>(app, "/Common/MutipulUploadImg", (http, files) =>
            {
                var images = store.UploadImages(GetCustomer(store, http), files);
                return images == null ? Fail("400", "An image could not be read.") : Ok(images);
            });
            MapForCustomer<EvaluationInfo>(app, store, "/Customer/EvaluatePost", (customer, evaluation) =>
                Answer(store.Evaluate(customer, evaluation, DateTime.Now), Ok));
        }
    }
}
