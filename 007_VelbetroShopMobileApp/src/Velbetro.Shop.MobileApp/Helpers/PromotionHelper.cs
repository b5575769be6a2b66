/*
 * Turns promotion results from the mall service into PromotionItemViewModel rows for display,
 * pairing each kind of promotion with a fixed icon glyph and color. Gifts, rebates and discounts
 * each have their own pair, and the Miaosha price cut reuses the discount pair. The gift methods
 * join product lines into one comma-separated message, and the money methods put a minus sign
 * before a currency amount. ConvertConditionString formats a threshold either as a quantity or as
 * a spend amount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Helpers
{
   public class PromotionHelper
    {
        /// <summary>
        /// Builds one row for each entry whose PromotionType is Gifts, Rebate or Discount; other
        /// types are skipped, so the result can be shorter than infos. Each entry needs at least
        /// one item, because the title is read from Items[0].
        /// </summary>
        public static List<PromotionItemViewModel> AnalyzeData(List<PromotionDescribeInfoResult> infos,bool isTailorStr=false,bool isOrder=false)
        {
            var list = new List<PromotionItemViewModel>();
            foreach (var item in infos)
            {
                if (item.MatchMode == "Order"|| item.MatchMode == "Pesanan")
                {
                    isOrder = true;
                }

                var title = item.Items[0].Title;
                var sb = new StringBuilder();
                // Joins every item's trimmed Desc with ",\n", so each condition gets its own line:
                // " Buy 2 " and "Get 1" give "Buy 2,\nGet 1".
                for (int i = 0; i < item.Items.Count; i++)
                {
                        sb.Append(item.Items[i].Desc.Trim());
                        if (i < item.Items.Count - 1)
                        {
                            sb.Append(",\n");
                        }
                }
                var description = sb.ToString();
                switch (item.PromotionType)
                {  
                    case (int)EPromotionType.Gifts:
                        list.Add(new PromotionItemViewModel
                        {                        
                            IconText = HttpUtility.HtmlDecode("&#xf055;"),
                            IconColor = Color.FromHex("f50"),
                            PromotionMsg = description ,
                            Title= title
                        });
                        break;
                    case (int)EPromotionType.Rebate:
                        list.Add(new PromotionItemViewModel
                        {
                            IconText = HttpUtility.HtmlDecode("&#xf056;"),
							IconColor = Color.FromHex("1b1"),
                            PromotionMsg = description,                         
                            Title = title
                        });
                        break;
                    case (int)EPromotionType.Discount:
                        list.Add(new PromotionItemViewModel
                        {
                            IconText = HttpUtility.HtmlDecode("&#xf0ab;"),
							IconColor = Color.FromHex("47e"),
                            PromotionMsg = description,
                            Title = title
                        });
                        break;
                    default:
                        break;
                }
                title = string.Empty;
            }
           
            return list;
        }

        public static PromotionItemViewModel AnalyzeProductGiftData(GiftPromotionInfoResult infos)
        {       
            StringBuilder sb = new StringBuilder();
            // Each gift becomes "Product(Sku) x Qty, ", or "Product x Qty, " when SkuName is
            // blank, for example "Tea(Green) x 2, Cup x 1, ".
            foreach (var item in infos.Gifts)
            {
                if (!string.IsNullOrWhiteSpace(item.SkuName))
                {
                    sb.Append(item.ProductName + "(" + item.SkuName + ") x " + item.Quantity.ToString() + ", ");
                }
                else
                {
                    sb.Append(item.ProductName + " x " + item.Quantity.ToString() + ", ");
                }                
            }

            return new PromotionItemViewModel
            {
                IconText = HttpUtility.HtmlDecode("&#xf055;"),
				IconColor = Color.FromHex("f50"),
                PromotionMsg = sb.ToString().Trim().EndsWith(",") ? sb.ToString().Trim().Substring(0, sb.ToString().Trim().Length - 1) : sb.ToString()
            };
        }

        /// <summary>
        /// Uses the same line format as AnalyzeProductGiftData but flattens the gifts of every
        /// promotion in the list into one message.
        /// </summary>
        public static PromotionItemViewModel AnalyzeOrderGiftData(List<GiftPromotionInfoResult> infos)
        {

            StringBuilder sb = new StringBuilder();
            foreach (var iteminfos in infos)
            {

                foreach (var item in iteminfos.Gifts)
                {

                    if (!string.IsNullOrWhiteSpace(item.SkuName))
                    {
                        sb.Append(item.ProductName + "(" + item.SkuName + ") x " + item.Quantity.ToString() + ", ");
                    }
                    else
                    {
                        sb.Append(item.ProductName + " x " + item.Quantity.ToString() + ", ");
                    }
                }
            }

            return new PromotionItemViewModel
            {
                IconText = HttpUtility.HtmlDecode("&#xf055;"),
				IconColor = Color.FromHex("f50"),
                PromotionMsg = sb.ToString().Trim().EndsWith(",")?sb.ToString().Trim().Substring(0, sb.ToString().Length-2):sb.ToString()
            };
        }
        /// <summary>
        /// Shows the rebate cash as a negative amount, using the same icon and color as Rebate
        /// entries in AnalyzeData.
        /// </summary>
        public static PromotionItemViewModel AnalyzeRebateData(MatchedRebatePromotionResult info)
        {
            return new PromotionItemViewModel
            {
                IconText =  HttpUtility.HtmlDecode("&#xf056;"),
				IconColor = Color.FromHex("1b1"),
                PromotionMsg = "-" + info.RebateCash.ToCurrencyString()
            };
        }

        public static PromotionItemViewModel AnalyzeDiscountData(MatchedDiscountPromotionResult info)
        {
            return new PromotionItemViewModel
            {
                IconText = HttpUtility.HtmlDecode("&#xf0ab;"),
				IconColor = Color.FromHex("47e"),
                PromotionMsg = "-" + (info.BeforeDiscountTotalPrice - info.FinalTotalPrice).ToCurrencyString()
            };
        }

        public static PromotionItemViewModel AnalyzeMiaoshaData(MiaoshaProductMatchResult info, decimal originalPrice)
        {
            return new PromotionItemViewModel
            {
                IconText = HttpUtility.HtmlDecode("&#xf0ab;"),
				IconColor = Color.FromHex("47e"),
                PromotionMsg = "-" + ((originalPrice - info.Price) * info.Quantity).ToCurrencyString()
            };
        }

        /// <summary>
        /// Quantity conditions show only the integer part of value, splitting at '.' or else at ','
        /// to cover either decimal separator the culture prints, so 3.00 and 3,00 both give "3".
        /// Order conditions show value as a price after the spend label.
        /// </summary>
        public static string ConvertConditionString(decimal value,bool isOrder = false)
        {
            if (!isOrder)
            { 
                return MobileResources.ConditionQty + ' ' + (value.ToString().Contains(".")?value.ToString().Split('.')[0]:value.ToString().Split(',')[0] );
            }
            else 
            {
                return MobileResources.ConditionSpend + ' ' + value.ConvertPriceToCurrencyString();
            }
           
        }
    }
}
