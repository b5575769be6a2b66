using ValleLia.Xamarin.Controls;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductPage : ContentPage
	{
		#region 构造

		#endregion

		#region 模板

		/// <summary>
		/// One promotion row: an icon in an Auto-width column and the text stack in a Star column
		/// that takes the remaining width.
		/// </summary>
		private static DataTemplate CreatePromotionTemplate()
		{
			return new DataTemplate(() =>
			{
				Grid grid = new Grid();
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

				var icon = new IconLabel();
				icon.SetBinding(Label.TextProperty, "IconText");
				icon.SetBinding(Label.TextColorProperty, "IconColor");
				// A dynamic resource is used, so the icon restyles if "IconLabelPromotion" is
				// replaced at run time.
				icon.SetDynamicResource(VisualElement.StyleProperty, "IconLabelPromotion");
				// Start keeps the icon level with the first line of the title when the text wraps
				// onto several lines.
				icon.VerticalOptions = LayoutOptions.Start;
				Grid.SetColumn(icon, 0);
				icon.Margin = new Thickness(2, 4, 2, 2);
				grid.Children.Add(icon);

				StackLayout stack = new StackLayout { Spacing = 0 };
				Grid.SetColumn(stack, 1);

				var title = new Label();
				title.SetBinding(Label.TextProperty, "Title");
				// Title and message each wrap up to ten lines.
				title.MaxLines = 10;
				title.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
				title.LineBreakMode = LineBreakMode.WordWrap;
				title.VerticalOptions = LayoutOptions.Center;
				stack.Children.Add(title);

				var message = new Label();
				message.SetBinding(Label.TextProperty, "PromotionMsg");
				message.MaxLines = 10;
				message.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
				message.LineBreakMode = LineBreakMode.WordWrap;
				message.VerticalOptions = LayoutOptions.Center;
				stack.Children.Add(message);

				grid.Children.Add(stack);

				return grid;
			});
		}

		/// <summary>
		/// One selectable SKU box per item, with its label and checked state bound to the item's
		/// Name and Selected.
		/// </summary>
		private static DataTemplate CreateSkuTemplate()
		{
			return new DataTemplate(() =>
			{
				StackLayout stack = new StackLayout();
				stack.Margin = new Thickness(5, 3);

				SkuBox sku = new SkuBox();
				sku.SetBinding(SkuBox.TextProperty, "Name");
				sku.SetBinding(SkuBox.CheckedProperty, "Selected");
				sku.CanUncheck = false;

				stack.Children.Add(sku);

				return stack;
			});
		}

		#endregion
	}
}
