/*
 * Builds a cart header cell in code: a single grid row with a select-all checkbox and its
 * localized caption on the left, and a warning icon and text for the order time on the right.
 * Every binding path is resolved against the cell's BindingContext, so that context has to expose
 * both ViewModel and CheckAllCommand. All layout is built once, in the constructor, and the cell
 * keeps no state of its own.
 */
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class CartPage : TabPage
    {
        class MyView : ViewCell{      
         
            public MyView()
            {
                // The cell gets its own name scope so the checkbox can be registered by name
                // inside it, as an x:Name in XAML would be.
                var nameScope = new NameScope();
                NameScope.SetNameScope(this, nameScope);
                // Columns 0 and 3 size to their content, while columns 1 and 2 are fixed at 30
                // units each; no child is placed in column 1.
                Grid grid = new Grid
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    BackgroundColor = (Color)Application.Current.Resources["ControlBackgroundColor"],
                    ColumnSpacing = 0,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                        new ColumnDefinition{ Width=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30")},
                        new ColumnDefinition{ Width=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30")},
                        new ColumnDefinition{ Width=(GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    }
                };
                var checkAllProduct = new Controls.CheckBox();
                ((INameScope)nameScope).RegisterName("CheckAllProduct", checkAllProduct);
                // StyleId is filled in with the registered name only when nothing has set it
                // already.
                if (checkAllProduct.StyleId == null)
                {
                    checkAllProduct.StyleId = "CheckAllProduct";
                }
                // The checked state comes from ViewModel.IsCheckedAllSku, but the change command
                // is bound on the context itself, not under ViewModel.
                checkAllProduct.SetBinding(Controls.CheckBox.CheckedProperty, new Binding("ViewModel.IsCheckedAllSku"));
                checkAllProduct.SetBinding(Controls.CheckBox.ChangedCommandProperty, new Binding("CheckAllCommand"));
                var cardStackLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(10, 5, 5, 5),
                    Children = {
                                        checkAllProduct,
                                        new Label(){ Text= (string)((IMarkupExtension)new Localizations.MobileLocalizerExtension{Text="CheckAll"}).ProvideValue(null),FontSize = 14,TextColor = new Color(0.13333334028720856, 0.13333334028720856, 0.13333334028720856, 1), VerticalOptions = LayoutOptions.CenterAndExpand },
                                   },
                    Margin = new Thickness(0, 0, 10, 0),
                };
                Grid.SetColumn(cardStackLayout, 0);

                grid.Children.Add(cardStackLayout);

                var close = new IconLabel()
                {
                    Text = "\uF071",
                    FontSize = 13,
                    TextColor = Color.Red,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(12, 0, 2, 0),
                };
                Grid.SetColumn(close, 2);
                // Visibility comes from the length of the warning text, passed through the
                // converter that the app's resources hold under this key.
                close.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewModel.WarningTimeOrder.Length", converter: (IValueConverter)Application.Current.Resources["StringLengthToBooleanConverter"]));

                grid.Children.Add(close);

                var label = new Label() {
                    FontSize = 12, TextColor = Color.Red,
                    VerticalOptions =LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 0, 5, 0),
                };
                // Uses the same WarningTimeOrder string as the icon in column 2.
                label.SetBinding(Label.TextProperty, new Binding("ViewModel.WarningTimeOrder"));
                Grid.SetColumn(label, 3);

                grid.Children.Add(label);

                this.View = grid;     
            }
        }
    }
}
