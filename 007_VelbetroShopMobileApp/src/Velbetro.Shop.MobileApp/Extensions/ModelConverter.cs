/*
 * Copies buyer-center data from the exchange model into the app's CustomerInfoModel, field by
 * field, with the mall type stored as a number.
 */
using System;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.Mobile.ExchangeData.User;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public class ModelConverter
    {
        /// <summary>
        /// A null viewModel throws NullReferenceException on the first property read. Fields not
        /// listed here keep their defaults, so a new field must be added to this initializer to be
        /// carried over.
        /// </summary>
        public static CustomerInfoModel Convert(BuyerCenterViewModel viewModel)
        {
            // MallType is stored as its int value through the cast, and every other field is
            // assigned as is.
            var model = new CustomerInfoModel
            {
                Nick = viewModel.Nick,
                AgencyId = viewModel.AgencyId,
                IsSalesman = viewModel.IsSalesman,
                HeadCId = viewModel.HeadCId,
                AgencyName = viewModel.AgencyName,
                AvatarUrl = viewModel.AvatarUrl,
                ChannelName = viewModel.ChannelName,
                IsDriver = viewModel.IsDriver,
                IsShop = viewModel.IsShop,
                MallType = (int)viewModel.MallType,
                SalesmanMobile = viewModel.SalesmanMobile,
                SalesmanName = viewModel.SalesmanName,
                BranchCId = viewModel.BranchCId,
                EnableCreditMall = viewModel.EnableCreditMall,
                IsAgencyManager = viewModel.IsAgencyManager,
                IsBindWechat = viewModel.IsBindWechat,
                IsCompanyManager = viewModel.IsCompanyManager,
                IsDeliveryShopDriver = viewModel.IsDeliveryShopDriver,
                IsDeliveryShopManager = viewModel.IsDeliveryShopManager
            };

            return model;
        }
    }
}
