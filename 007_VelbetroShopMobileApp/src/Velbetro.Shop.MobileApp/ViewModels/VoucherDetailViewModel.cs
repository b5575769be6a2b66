/*
 * Drives the voucher detail screen. LoadData fetches one voucher, turns its products and groups
 * into display rows, works out whether any vouchers remain, sets the status flags through
 * ShowStatus and then publishes VoucherDetailInfo. The commands read VoucherDetailInfo and
 * VoucherPageData to decide where a tap leads: the category page, an order, a group, a product,
 * or, on the voucher center page, a claim through CreateVoucherAward. A successful claim switches
 * the flags to the unused state and marks the voucher as held.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Api.Client;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Data;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Voucher;
using Velbetro.Shop.MobileApp.Seedwork;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.User.ExchangeData.Models;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class VoucherDetailViewModel : AppViewModelBase
    {
        private VoucherDetailInfo voucherDetailInfo;
        private VoucherPageData voucherPageData;
        /// <summary>
        /// ShowStatus and CreateVoucherAward always set these four flags together, so those methods
        /// leave at most one of them true.
        /// </summary>
        private bool isUnusedStatus;
        private bool isUsedStatus;
        private bool isInvalide;
        private bool isImmediately;
        /// <summary>
        /// Computed by LoadData only when the voucher is not held. While it is true, ShowStatus
        /// clears every status flag.
        /// </summary>
        private bool isNoneVoucher;
        private readonly IMobileClient client;

        public VoucherDetailInfo VoucherDetailInfo { get => voucherDetailInfo; set => SetProperty(ref voucherDetailInfo, value); }
        /// <summary>
        /// Assigned by the caller. GotoTakeVoucherCommand compares its PageTitle with the names of
        /// VoucherCouponPage and VoucherCenterPage.
        /// </summary>
        public VoucherPageData VoucherPageData { get => voucherPageData; set => SetProperty(ref voucherPageData, value); }
        public bool IsUnusedStatus { get => isUnusedStatus; set => SetProperty(ref isUnusedStatus, value); }
        public bool IsUsedStatus { get => isUsedStatus; set => SetProperty(ref isUsedStatus, value); }
        public bool IsInvalide { get => isInvalide; set => SetProperty(ref isInvalide, value); }
        public bool IsImmediately { get => isImmediately; set => SetProperty(ref isImmediately, value); }
        public bool IsNoneVoucher { get => isNoneVoucher; set => SetProperty(ref isNoneVoucher, value); }

        /// <summary>
        /// Every read of this property builds a new Command. VoucherDetailInfo and VoucherPageData
        /// must both be set before it runs, or it throws NullReferenceException.
        /// </summary>
        public ICommand GotoTakeVoucherCommand => new Command(async(args) =>
        {
            // A held, unused voucher always opens the category page, whatever page the detail came
            // from. This check runs first, so the branches below see only the other cases.
            if ( VoucherDetailInfo.IsHasAward == true)
            {
                if (VoucherDetailInfo.AwardStatus == EVoucherAwardStatus.Unused)
                {
                    await NavigationHandler.PushAsync(new CategoryPage(), true);
                    return;
                }
            }
            
            // From the coupon list, Unused opens the category page, Used opens the order by its
            // number, and Invalid does nothing. Held-and-unused has already returned above, so
            // this Unused case is reached only when IsHasAward is not true.
            if (VoucherPageData.PageTitle == nameof(VoucherCouponPage))
            {
                switch (VoucherDetailInfo.AwardStatus)
                {
                    case EVoucherAwardStatus.Unused:
                        await NavigationHandler.PushAsync(new CategoryPage(), true);
                        break;
                    case EVoucherAwardStatus.Used:
                        await NavigationHandler.PushAsync(new TradeDetailPage(VoucherDetailInfo.OrderNumber), true);
                        break;
                        case EVoucherAwardStatus.Invalid:
                            break;
                }
            }
            // A page title cannot equal both names, so no tap reaches both this branch and the
            // coupon branch.
            if (VoucherPageData.PageTitle == nameof(VoucherCenterPage))
            {
                if (VoucherDetailInfo.IsHasAward == true)
                {
                    await NavigationHandler.PushAsync(new CategoryPage(), true);
                    return;
                }
                else
                {
                    // args must be the voucher id boxed as a long. The (long) unboxing throws
                    // InvalidCastException for any other type, even a boxed int, and a null args
                    // does nothing.
                    if (args != null)
                    {
                        var data= new VoucherAwardParameter
                        {
                            VoucherId = (long)args
                        };

                        await CreateVoucherAward(data);
                        return;
                    }
                }
            }
        });

        /// <summary>
        /// Opens the tapped group's products with EGroupVarietyType.Selling. A null args is
        /// ignored, and any argument that is not a VoucherGroup throws InvalidCastException at the
        /// cast.
        /// </summary>
        public ICommand GotoGroupCommand => new Command(async args =>
        {
            if (args is null)
            {
                return;
            }
            VoucherGroup voucherGroup = (VoucherGroup)args;
            await NavigationHandler.PushAsync(new GroupProductPage(voucherGroup.GroupId, voucherGroup.GroupName, EGroupVarietyType.Selling), true);

        });

        /// <summary>
        /// Opens the tapped product with EMallType.Self, passing both its product id and its SKU
        /// id. A null args is ignored.
        /// </summary>
        public ICommand GotoProductCommand => new Command(async args=> 
        {
            if (args is null)
            {
                return;
            }
            VoucherProduct product = (VoucherProduct)args;
            await NavigationHandler.PushAsync(new ProductPage(EMallType.Self,product.ProductId,product.SkuId), true);
        });

        public VoucherDetailViewModel()
        {
            client = GetClient<AppClient>();
        }

        /// <summary>
        /// Requests the voucher's release detail behind a loading dialog. Of the three callbacks,
        /// the first fills state only when response.IsSuccess, the second shows a toast, and the
        /// third clears IsBusy and hides the dialog.
        /// </summary>
        public async Task LoadData(long voucherId)
        {
            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Submiting);
            var parameter = new VoucherDetailParameter { Id = voucherId};
            await client.ProcessRequestAsync(new GetVoucherReleaseDetailRequest(parameter), async response =>
              {
                  if (response.IsSuccess)
                  {
                      var entity = response?.Data;
                      List<VoucherProduct> voucherProducts = new List<VoucherProduct>();
                      var lists = entity?.Products;
                      // Runs whenever Products is non-null, and an empty list simply yields no
                      // rows. SerialNumber counts from 1, so the third product (i = 2) gets 3.
                      if (lists != null || lists?.Count > 0)
                      {
                          for (int i = 0; i < lists.Count; i++)
                          {
                              voucherProducts.Add(new VoucherProduct
                              {
                                  SerialNumber = i + 1,
                                  SkuId = lists[i].SkuId,
                                  SkuName = lists[i].SkuName,
                                  ProductId = lists[i].ProductId,
                                  ProductName = lists[i].ProductName,
                              });
                          }
                      }
                      // Groups are copied in the same way, keeping only the id and name that
                      // GotoGroupCommand later passes to the group page.
                      List<VoucherGroup> groups = new List<VoucherGroup>();
                      var entities = entity?.Groups;
                      if (entities != null || entities?.Count > 0)
                      {
                          for (int i = 0; i < entities.Count; i++)
                          {
                              groups.Add(new VoucherGroup
                              {
                                  GroupId = entities[i].GroupId,
                                  GroupName = entities[i].GroupName,
                              });
                          }
                      }
                      // Remaining stock is checked only when the user does not yet hold the
                      // voucher. When HasAward is true, IsNoneVoucher keeps its previous value,
                      // which is false on a new view model.
                      if (entity.HasAward == false)
                      {
                          int? temp1 = entity?.TotalCount;
                          int? temp2 = entity?.AwardCount;
                          // && binds before ?:, so the result is false only when both counts are
                          // present and TotalCount exceeds AwardCount. Example: counts of 100 and
                          // 40 give false because some vouchers remain, while 100 and 100, or a
                          // missing count, give true.
                          IsNoneVoucher = temp1 > temp2 && (temp1.HasValue && temp2.HasValue) ? false : true;
                      }
                      // Must come after the IsNoneVoucher update above, because ShowStatus reads
                      // it.
                      ShowStatus(entity.AwardStatus, entity.HasAward);
                      // The minimum order amount and the usage type feed VoucherHelper, which
                      // builds the Condition text below.
                      var voucherTypeLimited = new VoucherTypeLimited
                      {
                          OrderAmount = entity.OrderAmount,
                          UseType = entity.UseType
                      };
                      // IsHasGroup and IsHasProduct use a lifted comparison, so a null list gives
                      // false. VoucherTypeName is title-cased with the id-ID culture, so "cash
                      // voucher" becomes "Cash Voucher", while words already in capitals stay
                      // unchanged.
                      VoucherDetailInfo = new VoucherDetailInfo
                      {
                          VoucherId = entity.VoucherId,
                          Value = entity.Value,
                          OrderAmount = entity.OrderAmount,
                          UseType = entity.UseType,
                          UsageStart = entity.UsageStart,
                          UsageEnd = entity.UsageEnd,
                          AgencyName = entity.AgencyName,
                          Description = entity.Description,
                          AwardStatus = entity.AwardStatus,
                          VoucherTypeLimited = voucherTypeLimited,
                          IsHasAward = entity.HasAward,
                          OrderNumber = entity.OrderNumber,
                          IsHasGroup = entity.Groups?.Count > 0,
                          IsHasProduct = entity.Products?.Count > 0,
                          Products = voucherProducts,
                          Groups = groups,
                          Condition = VoucherHelper.ConvertVoucherTypeLimited(voucherTypeLimited),
                          ApplyFor = VoucherHelper.ConvertVoucherApplyFor(entity.UseType),
                          VoucherTypeName = GlobalizationSettings.GetCulture().TextInfo.ToTitleCase(entity.VoucherTypeName),
                      };

                  }
                  await Task.CompletedTask;
              }, async response =>
              {
                  // A null response shows MobileResources.NetException. Otherwise the toast joins
                  // the code and the message, so ErrCode 1001 with ErrMsg "Expired" shows
                  // "1001:Expired".
                  string msg = response == null ? MobileResources.NetException : response.ErrCode + ":" + response.ErrMsg;
                  ShowToast(msg);
                  await Task.CompletedTask;
              }, async response =>
              {
                  IsBusy = false;
                  DialogService.HideLoading();
                  await Task.CompletedTask;
              });
            await Task.CompletedTask;
        }

        /// <summary>
        /// Maps the award status, whether the voucher is held, and IsNoneVoucher onto the four
        /// flags. If IsNoneVoucher is true, every branch clears all four. Otherwise held-and-Unused
        /// sets IsUnusedStatus, held-and-Used sets IsUsedStatus, held-and-Invalid sets IsInvalide,
        /// and unheld-and-Unused sets IsImmediately.
        /// </summary>
        private void ShowStatus(EVoucherAwardStatus status, bool isHasAward)
        {
            if (status == EVoucherAwardStatus.Unused && isHasAward)
            {
                if (IsNoneVoucher == false)
                {
                    IsUnusedStatus = true;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                else
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                return;
            }
            if (status == EVoucherAwardStatus.Used && isHasAward)
            {
                if (IsNoneVoucher == false)
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = true;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                else
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                return;
            }
            if (status == EVoucherAwardStatus.Invalid && isHasAward)
            {
                if (IsNoneVoucher == false)
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = true;
                    IsImmediately = false;
                }
                else
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                return;
            }
            if (status == EVoucherAwardStatus.Unused && isHasAward == false)
            {
                if (IsNoneVoucher == false)
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = true;
                }
                else
                {
                    IsUnusedStatus = false;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                }
                return;
            }
            // Covers every remaining combination, such as unheld-and-Used. Both branches clear all
            // four flags.
            if (IsNoneVoucher == false)
            {
                IsUnusedStatus = false;
                IsUsedStatus = false;
                IsInvalide = false;
                IsImmediately = false;
            }
            else
            {
                IsUnusedStatus = false;
                IsUsedStatus = false;
                IsInvalide = false;
                IsImmediately = false;
            }
        }

        /// <summary>
        /// Claims the voucher. On success it shows the unused state and sets
        /// VoucherDetailInfo.IsHasAward, so the next GotoTakeVoucherCommand tap takes its first
        /// branch to the category page. Failures show the same code-and-message toast as LoadData.
        /// </summary>
        private async Task CreateVoucherAward(VoucherAwardParameter parameter)
        {
            IsBusy = true;
            DialogService.ShowLoading(MobileResources.Loading);

            await client.ProcessRequestAsync(new CreateVoucherAwardRequest(parameter), async response =>
            {
                if (response.IsSuccess)
                {
                    IsUnusedStatus = true;
                    IsUsedStatus = false;
                    IsInvalide = false;
                    IsImmediately = false;
                    VoucherDetailInfo.IsHasAward = true;
                }
                await Task.CompletedTask;
            }, async response =>
            {
                string msg = response == null ? MobileResources.NetException : response.ErrCode + ":" + response.ErrMsg;
                ShowToast(msg);
                await Task.CompletedTask;
            }, async response =>
            {
                DialogService.HideLoading();
                IsBusy = false;
                await Task.CompletedTask;
            });
        }
        /// <summary>
        /// Registers no validities, because this view model has no input to check.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
