/*
 * Describes one payment option offered to the user, with its type, display name, description, tag
 * and icon. Only the selection state goes through the base class's SetProperty, so it is the one
 * value meant to change while bound, for example when the user picks another option in a list.
 */
using System.Collections.Generic;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class PayMethodViewModel:ViewModelBase
    {
        public PayMethodType Type { get; set; }
        /// <summary>
        /// 方法名，将显式于界面上
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 方法描述，将显式于界面上
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 具体支付方式的唯一标识。如微信内部需要区分公众号和APP支付，公众号需要区分是否公司主体
        /// 这里微信专门细化的标识。
        /// 方便后续的扩展，不同类型的支付方式。
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// 支付方式的标识图片
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 支付方式是否被选中
        /// </summary>
        private bool selected;
        public bool Selected
        {
            get { return selected; }
            // The other properties are plain auto-properties and do not go through SetProperty.
            set { SetProperty(ref selected, value); }
        }

        /// <summary>
        /// No validation rules are registered for a payment option.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
