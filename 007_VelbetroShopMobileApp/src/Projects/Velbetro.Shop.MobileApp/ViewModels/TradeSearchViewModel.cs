/*
 * Holds the search criteria a view binds to (trade id, product name and sort direction) and tells
 * a subscriber when a search is requested. The search command passes only a fixed string through
 * OnSearchInvoked, so the listener reads the criteria from this view model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ValleLia.Mobile.Forms.Validations;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class TradeSearchViewModel : ViewModelBase
    {
        private string _tradeId;
        private string _productName;
        /// <summary>
        /// Sorting starts as "Descending" until ChangeSortCommand supplies another value.
        /// </summary>
        private string _sortType = "Descending";
        public event EventHandler<EventArg<string>> OnSearchInvoked;

        public string TradeId
        {
            get => _tradeId;
            set => SetProperty(ref _tradeId, value);
        }

        public string ProductName
        {
            get => _productName;
            set => SetProperty(ref _productName, value);
        }

        public string SortType
        {
            get => _sortType;
            set => SetProperty(ref _sortType, value);
        }

        public ICommand SearchCommand
        {
            get
            {
                // Each read of this property builds a new Command; with no subscriber, executing
                // it does nothing.
                return new Command(() =>
                {
                    OnSearchInvoked?.Invoke(this, new EventArg<string>("OK"));
                });
            }
        }

        public ICommand ChangeSortCommand
        {
            get
            {
                return new Command<string>((args) =>
                {
                    // The command parameter is stored unchecked, so a null parameter makes
                    // SortType null.
                    SortType = args;
                });
            }
        }

        /// <summary>
        /// No validity rules are registered, so these criteria get no validation here.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
