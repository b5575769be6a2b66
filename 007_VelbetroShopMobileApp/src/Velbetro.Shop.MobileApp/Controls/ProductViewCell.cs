/*
 * Shows one product row whose layout is built once in the constructor and bound by property name
 * to whatever view model becomes the row view's binding context. The ProductItemViewModel property
 * is the route by which that context gets set. A tap goes to the view model's detail command. The
 * long-press menu item is added the first time a LongPressingCommand is assigned, and it reads the
 * current command and product on each click.
 */
using System.Windows.Input;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Velbetro.Shop.MobileApp.ViewModels.ContextActions;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A product of a product list (<see cref="ProductItemViewModel"/>): its name, price and sale notices, with a
    /// check box when <see cref="Selectable"/> and an add-to-cart button (the SKU popup). A tap opens the product
    /// page; a long press runs <see cref="LongPressingCommand"/> with the product (as the context action Delete).
    /// </summary>
    public class ProductViewCell : ViewCell
    {
        /// <summary>
        /// Pushes the new view model into the inner layout's binding context, so every binding made
        /// in the constructor (name, price, notices, check box, add-to-cart command) resolves
        /// against it; null leaves them all unresolved.
        /// </summary>
        public static readonly BindableProperty ProductItemViewModelProperty = BindableProperty.Create(nameof(ProductItemViewModel), typeof(ProductItemViewModel), typeof(ProductViewCell), null,
            propertyChanged: (b, o, n) => ((ProductViewCell)b).View.BindingContext = n);
        /// <summary>
        /// The check box stays hidden until Selectable becomes true, and hides again whenever it
        /// turns false.
        /// </summary>
        public static readonly BindableProperty SelectableProperty = BindableProperty.Create(nameof(Selectable), typeof(bool), typeof(ProductViewCell), false,
            propertyChanged: (b, o, n) => ((ProductViewCell)b)._check.IsVisible = (bool)n);
        public static readonly BindableProperty LongPressingCommandProperty = BindableProperty.Create(nameof(LongPressingCommand), typeof(ICommand), typeof(ProductViewCell), null,
            propertyChanged: (b, o, n) => ((ProductViewCell)b).OnLongPressingCommandChanged());

        private readonly CheckBox _check = new CheckBox { IsVisible = false, VerticalOptions = LayoutOptions.Center };
        /// <summary>
        /// Stays null until a long-press command is first assigned; after that the same menu item
        /// is kept and reused.
        /// </summary>
        private MenuItem _longPressing;

        public ProductViewCell()
        {
            // Binding by path only, so it does nothing until the binding context is a product view
            // model with a Selected property.
            _check.SetBinding(CheckBox.CheckedProperty, nameof(ProductItemViewModel.Selected));
            var name = new Label();
            name.SetBinding(Label.TextProperty, nameof(ProductItemViewModel.Name));
            var price = new Label();
            price.SetDynamicResource(Label.TextColorProperty, "TradeOrderPriceColor");
            price.SetBinding(Label.TextProperty, nameof(ProductItemViewModel.PriceRange));
            var unSale = new Label { TextColor = Color.Gray, FontSize = 12 };
            unSale.SetBinding(Label.TextProperty, nameof(ProductItemViewModel.UnSaleMessage));
            // The notice labels are shown only while the view model reports text for them, so an
            // empty notice takes no room in the stack.
            unSale.SetBinding(VisualElement.IsVisibleProperty, nameof(ProductItemViewModel.HasUnSaleMessage));
            var startSale = new Label { TextColor = Color.Gray, FontSize = 12 };
            startSale.SetBinding(Label.TextProperty, nameof(ProductItemViewModel.StartSaleTime));
            startSale.SetBinding(VisualElement.IsVisibleProperty, nameof(ProductItemViewModel.HasStartSaleTime));
            var addToCart = new Button { Text = MobileResources.AddToCart, HorizontalOptions = LayoutOptions.End };
            addToCart.SetBinding(Button.CommandProperty, nameof(ProductItemViewModel.ShowPopupCommand));
            // One horizontal row of check box, an expanding stack of texts, and the add-to-cart
            // button pushed to the end.
            View = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5),
                Children =
                {
                    _check,
                    new StackLayout { Spacing = 2, HorizontalOptions = LayoutOptions.FillAndExpand, Children = { name, price, unSale, startSale } },
                    addToCart
                }
            };
        }

        public ProductItemViewModel ProductItemViewModel
        {
            get => (ProductItemViewModel)GetValue(ProductItemViewModelProperty);
            set => SetValue(ProductItemViewModelProperty, value);
        }

        public bool Selectable
        {
            get => (bool)GetValue(SelectableProperty);
            set => SetValue(SelectableProperty, value);
        }

        public ICommand LongPressingCommand
        {
            get => (ICommand)GetValue(LongPressingCommandProperty);
            set => SetValue(LongPressingCommandProperty, value);
        }

        protected override void OnTapped()
        {
            base.OnTapped();
            // Null-conditional, so a tap on a row that has no view model yet does nothing; the
            // detail command runs with a null parameter.
            ProductItemViewModel?.ViewDetailCommand.Execute(null);
        }

        private void OnLongPressingCommandChanged()
        {
            // Guards against adding a second Delete action when the command is changed again
            // later.
            if (_longPressing == null)
            {
                _longPressing = new MenuItem { Text = MobileResources.Delete };
                _longPressing.Clicked += (sender, e) =>
                {
                    // The wrapper is built at click time, so it carries the product the cell holds
                    // then, not the one it held when the menu item was created.
                    var parameter = new ProductContextActionsViewModel { Parameters = ProductItemViewModel };
                    // CanExecute is checked first; a null command, or one that refuses, leaves the
                    // click without effect.
                    if (LongPressingCommand?.CanExecute(parameter) == true)
                    {
                        LongPressingCommand.Execute(parameter);
                    }
                };
                ContextActions.Add(_longPressing);
            }
        }
    }
}
