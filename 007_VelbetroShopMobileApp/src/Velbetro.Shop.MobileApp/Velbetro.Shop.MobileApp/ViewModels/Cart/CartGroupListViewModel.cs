/*
 * Represents one mall's group of cart items as an observable collection of SKU view models. A
 * CartGroupViewModel header holds the group's select-all flag and mall type. CheckAllCommand
 * pushes the header flag down to every item. ChangeCheckAll works the other way, recomputing the
 * flag from the items.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Seedwork;
using System;
using System.Collections.ObjectModel;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class CartGroupListViewModel : ObservableCollection<ProductSkuViewModel>
    {
        public CartGroupViewModel ViewModel { get; set; }

        /// <summary>
        /// Called with this group's MallType, and only when select-all is turned on. It may stay
        /// null.
        /// </summary>
        public Action<EMallType> ClearDiffierentMallCheckBox;

        /// <summary>
        /// Called after each run of CheckAllCommand, if it has been set.
        /// </summary>
        public Action VerifyPromotion;

        public CartGroupListViewModel()
        {
            ViewModel = new CartGroupViewModel();
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        public ICommand CheckAllCommand
        {
            get
            {
                return new Command(() =>
                {
                    foreach (ProductSkuViewModel productSku in this)
                    {
                        // A checked item selects its whole quantity and an unchecked one selects
                        // none. For example, an item with Quantity 3 gets SelectQuantity 3 or 0.
                        productSku.IsChecked = this.ViewModel.IsCheckedAllSku;
                        if (productSku.IsChecked)
                        {
                            productSku.SelectQuantity= productSku.Quantity;
                        }
                        else
                        {
                            productSku.SelectQuantity = 0;
                        }
                    }

                    if (ViewModel.IsCheckedAllSku && ClearDiffierentMallCheckBox != null)
                    {
                        ClearDiffierentMallCheckBox(this.ViewModel.MallType);
                    }

                    if (VerifyPromotion != null)
                    {
                        VerifyPromotion();
                    }
                });
            }
        }

        public void ChangeCheckAll()
        {
            // Starts at true and drops to false on any unchecked item, so an empty group ends up
            // marked as all selected.
            ViewModel.IsCheckedAllSku = true;
            foreach (ProductSkuViewModel item in this)
            {
                if (!item.IsChecked)
                {
                    ViewModel.IsCheckedAllSku = false;
                }
            }
        }
    }
}
