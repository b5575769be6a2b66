/*
 * Builds the item template for the reward rule list on the reward detail page. Each list item
 * becomes a two-row grid: the top row shows the gain-target caption, the limit amount and a status
 * tag, and the bottom row shows the gift description. Most bindings resolve against the item's own
 * data. The two amount labels instead read IsAccumulationProduct from the page's BindingContext
 * through the element named "pageRef". Colours, margins and converters come from
 * GetStaticResource, which checks the page's resources before the application's.
 */
using System.Collections.Generic;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// 奖励规则详情
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardDetailPage : ContentPage
    {
        /// <summary>
        /// 奖励规则列表项
        /// </summary>
        private DataTemplate CreateRewardItemTemplate()
        {
            // The factory lambda runs once for every item the list realises, so each row gets its
            // own fresh set of views and bindings.
            return new DataTemplate(() =>
            {
                // Found inside the factory and used as an explicit binding source, so the amount
                // labels can bind to the page's view model instead of the row's item.
                var pageRef = FindByName("pageRef");

                var itemGrid = new Grid
                {
                    Padding = (Thickness)GetStaticResource("ListItemMargin")
                };
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var targetGrid = new Grid();
                // Columns are a 20-unit indent, the caption filling the remaining space, the
                // amount, a 12-unit gap, then the status tag.
                targetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
                targetGrid.ColumnDefinitions.Add(new ColumnDefinition());
                targetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                targetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
                targetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var gainTargetLabel = new Label
                {
                    Text = MobileLocalizer.Current.RewardDetailPage_LabelText_GainTarget,
                    TextColor = (Color)GetStaticResource("AccentColor"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                Grid.SetColumn(gainTargetLabel, 1);
                targetGrid.Children.Add(gainTargetLabel);

                var limitMoneyLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(limitMoneyLabel, 2);
                // The amount labels share column 2, and opposite visibility bindings ensure
                // exactly one is shown. For accumulation products the raw number is shown with no
                // decimals, e.g. 1200.4 becomes "1200".
                limitMoneyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsAccumulationProduct", source: pageRef));
                limitMoneyLabel.SetBinding(Label.TextProperty, new Binding("LimitMoney", stringFormat: "{0:F0}"));
                targetGrid.Children.Add(limitMoneyLabel);

                var limitCurrencyLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(limitCurrencyLabel, 2);
                // In any other case the same LimitMoney value is shown through CurrencyConverter.
                limitCurrencyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsAccumulationProduct",
                    converter: (IValueConverter)GetStaticResource("BooleanInverseConverter"), source: pageRef));
                limitCurrencyLabel.SetBinding(Label.TextProperty, new Binding("LimitMoney",
                    converter: (IValueConverter)GetStaticResource("CurrencyConverter")));
                targetGrid.Children.Add(limitCurrencyLabel);

                var reachedTag = new TagView
                {
                    BackgroundColor = Color.Green,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 14d
                };
                Grid.SetColumn(reachedTag, 4);
                reachedTag.SetValue(TagView.FontSizeProperty, 8d);
                // The green and red tags share column 4 and the same TargetFinishInfo text. Only
                // the colour changes, chosen by IsAboveTarget and its inverse.
                reachedTag.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAboveTarget"));
                reachedTag.SetBinding(TagView.TextProperty, new Binding("TargetFinishInfo"));
                targetGrid.Children.Add(reachedTag);

                var notReachedTag = new TagView
                {
                    BackgroundColor = Color.Red,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 14d
                };
                Grid.SetColumn(notReachedTag, 4);
                notReachedTag.SetValue(TagView.FontSizeProperty, 8d);
                notReachedTag.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAboveTarget",
                    converter: (IValueConverter)GetStaticResource("BooleanInverseConverter")));
                notReachedTag.SetBinding(TagView.TextProperty, new Binding("TargetFinishInfo"));
                targetGrid.Children.Add(notReachedTag);

                itemGrid.Children.Add(targetGrid);

                var giftsGrid = new Grid();
                Grid.SetRow(giftsGrid, 1);
                // Repeats the 20-unit first column of the top row, so the gift text lines up under
                // the caption.
                giftsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
                giftsGrid.ColumnDefinitions.Add(new ColumnDefinition());

                var giftsLabel = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    FlowDirection = FlowDirection.LeftToRight,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
                Grid.SetColumn(giftsLabel, 1);
                giftsLabel.SetBinding(Label.TextProperty, new Binding("GiftsInfo"));
                giftsGrid.Children.Add(giftsLabel);

                itemGrid.Children.Add(giftsGrid);

                return itemGrid;
            });
        }

        /// <summary>
        /// Looks up the page's own ResourceDictionary first, so a page-level key overrides an
        /// application-level key with the same name.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // Falls back to the application-wide dictionary when the page has no resources or
            // lacks the key.
            return Application.Current.Resources[key];
        }
    }
}
