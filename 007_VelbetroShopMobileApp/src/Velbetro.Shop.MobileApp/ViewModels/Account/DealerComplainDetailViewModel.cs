/*
 * Holds one dealer complaint's details as plain display properties, with no loading or commands of
 * its own. CreateTime and StatusText are strings, so any formatting happens before they are
 * assigned.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.AgencyComplain;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// 经销商投诉详情ViewModel
    /// </summary>
    public class DealerComplainDetailViewModel:AppViewModelBase
    {
        private readonly IMobileClient _client = null;

        public DealerComplainDetailViewModel()
        {
            _client = GetClient<AppClient>();
        }

        #region 视图属性

        public string Content { get; set; }

        public string CreateTime { get; set; }

        public int Status { get; set; }

        public string StatusText { get; set; }

        #endregion

        /// <summary>
        /// Nothing is added, so this page registers no validation entries.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
