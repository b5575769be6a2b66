/*
 * Turns a quantity of base units into readable unit text and builds select lists of units; both
 * sort their input dictionaries in descending order before use.
 */
using System;
using System.Collections.Generic;
using Velbetro.Shop.Base.Objects;
using System.Linq;

namespace Velbetro.Shop.Base.Helpers
{
    public class WareUnitHelper
    {
        public static string GetFullUnitAmount(Dictionary<string, int> unitQuantityDictionary, int quantity, bool isGenerateHtml = false)
        {
            string result;
            if (unitQuantityDictionary != null && unitQuantityDictionary.Count > 0)
            {
                Dictionary<string, int> dic = unitQuantityDictionary.OrderByDescending(u => u.Value).ToDictionary(u => u.Key, u => u.Value);

                int temQuantity = quantity;
                string temStr = "";
                foreach (var item in dic)
                {
                    // Greedy split from the largest unit: {box:12, pc:1} with 30 gives 2 box
                    // (remainder 6) then 6 pc, "2box6pc". A remainder below the last unit's value
                    // is left out: {box:12, pack:5} with 13 gives "1box". A unit value of 0 throws
                    // DivideByZeroException.
                    var pice = temQuantity / item.Value;
                    if (pice > 0)
                    {
                        temStr = isGenerateHtml ? $"{temStr}<b>{pice}</b>{item.Key}" : $"{temStr}{pice}{item.Key}";
                        temQuantity = temQuantity % item.Value;
                    }
                }

                if (string.IsNullOrWhiteSpace(temStr))
                {
                    // When no unit fits, the smallest unit gives a decimal rounded to two places:
                    // {box:12} with 6 gives "0.5box".
                    var temUnit = dic.LastOrDefault();
                    decimal temQuen = Math.Round(quantity / (decimal)temUnit.Value, 2);
                    temStr = isGenerateHtml ? $"<b>{temQuen.ToString()}</b>{temUnit.Key}" : $"{temQuen.ToString()}{temUnit.Key}";
                }

                result = temStr;
            }
            else
            {
                // A null or empty dictionary falls back to the plain number.
                result = quantity.ToString();
            }
            return result;
        }

        public static List<SelectItem> GetUnitSelectItems(Dictionary<long, string> unitDictionary, long selectedUnitId = 0)
        {
            // unitDictionary must not be null, as Count is read here.
            List<SelectItem> unitSelectItems = new List<SelectItem>(unitDictionary.Count);
            if (unitDictionary.Count > 0)
            {
                // Items come out ordered by unit id, highest first.
                Dictionary<long, string> dic = unitDictionary.OrderByDescending(u => u.Key).ToDictionary(u => u.Key, u => u.Value);

                foreach (var item in dic)
                {
                    #region 选择的货品
                    // Only the item whose key equals selectedUnitId is marked; the default 0 marks
                    // none unless a unit id is 0.
                    SelectItem selectItem = new SelectItem()
                    {
                        Text = item.Value,
                        Value = item.Key.ToString(),
                        Selected = selectedUnitId == item.Key
                    };

                    unitSelectItems.Add(selectItem);
                    #endregion
                }
            }
            return unitSelectItems;
        }
    }
}
