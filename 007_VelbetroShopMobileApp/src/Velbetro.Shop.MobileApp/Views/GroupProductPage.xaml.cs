/*
 * Passes the constructor's id, name, type and optional product ids unchanged to its own
 * GroupProductViewModel, which is the binding context. The view model is asked to load only on the
 * page's first appearance, so coming back to the page keeps what it already shows.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The products of a group (<see cref="EGroupVarietyType.Group"/>) or a variety, or of the products given.
    /// </summary>
    public partial class GroupProductPage
    {
        private readonly GroupProductViewModel _viewModel = new GroupProductViewModel();
        private readonly long _id;
        private readonly string _name;
        private readonly EGroupVarietyType _type;
        /// <summary>
        /// Null unless the caller passes product ids; it goes to InitialAsync as it is.
        /// </summary>
        private readonly List<long> _productIds;
        private bool _initialized;

        public GroupProductPage(long id, string name, EGroupVarietyType type, List<long> productIds = null)
        {
            ClassId = "GroupProductPage";
            _id = id;
            _name = name;
            _type = type;
            _productIds = productIds;
            InitializeComponent();
            BindingContext = _viewModel;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (_initialized)
            {
                return;
            }
            // Set before the await, so an appearance while the load is still running returns early
            // instead of starting a second load.
            _initialized = true;
            await _viewModel.InitialAsync(_id, _name, _type, _productIds);
        }
    }
}
