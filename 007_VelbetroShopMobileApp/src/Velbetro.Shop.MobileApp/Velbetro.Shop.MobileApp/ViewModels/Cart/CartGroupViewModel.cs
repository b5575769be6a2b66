/*
 * Holds the header state of one cart group: whether every item is selected, which mall type the
 * group belongs to, and the cut-off time warning text.
 */
using System.Collections.Generic;
using ValleLia.Mobile.Forms.ViewModels;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class CartGroupViewModel : ViewModelBase
    {
        /// <summary>
        /// Written by CartGroupListViewModel.ChangeCheckAll and read by its CheckAllCommand.
        /// </summary>
        private bool _isCheckedAllSku;
        private string _warningTimeOrder;
        /// <summary>
        /// 是否全选该渠道下所有商品
        /// </summary>
        public bool IsCheckedAllSku
        {
            get => _isCheckedAllSku;
            set => SetProperty(ref _isCheckedAllSku, value);
        }

        /// <summary>
        /// 当前购物车类型
        /// </summary>
        public EMallType MallType { get; set; }

        /// <summary>
        /// Registers no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }

        /// <summary>
        /// 截单时间提醒
        /// </summary>
        public string WarningTimeOrder
        {
            get => _warningTimeOrder;
            set => SetProperty(ref _warningTimeOrder, value);
        }
    }
}
