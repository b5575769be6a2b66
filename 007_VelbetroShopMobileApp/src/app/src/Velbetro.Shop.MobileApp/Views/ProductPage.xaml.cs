using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Essentials;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Controls;
using ValleLia.Xamarin.Helpers;
using ValleLia.Xamarin.Controls;
using FFImageLoading.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductPage : ContentPage
	{
        #region Model
        public class LoadResult
        {
            public List<Velbetro.Shop.Mobile.ExchangeData.SupplyDetailsView> AllState { get; set; }
           
           
            public cs_Wuye_Product Product { get; set; }

        }
        public class ViewModelArgument
        {
            public Guid ProductId { get; set; }
            public int Type { get; set; }
            public Guid Cus_FangId { get; set; }
            public bool? IsCollect { get; set; }
           
        }


        #endregion


        public ProductPage ()
		{
			
            InitializeComponent();


        }

        #region Templates
        private static DataTemplate CreateImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new CachedImage();
                image.SetBinding(CachedImage.SourceProperty, ".");
                return image;
            });
        }

        private static DataTemplate CreateTagTemplate()
        {
            return new DataTemplate(() =>
            {
                var tag = new Tag
                {
                    BackgroundColor = Color.FromRgb(153, 85, 255),
                    VerticalOptions = LayoutOptions.Center
                };
                tag.SetValue(Tag.FontSizeProperty, 12d);
                tag.SetBinding(Tag.TextProperty, "Name");
                return tag;
            });
        }

        private static DataTemplate CreatePromotionTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var icon = new IconLabel
                {
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(2, 4, 2, 2)
                };
                icon.SetBinding(Label.TextProperty, "IconText");
                icon.SetBinding(Label.TextColorProperty, "IconColor");
                icon.SetDynamicResource(VisualElement.StyleProperty, "IconLabelPromotion");
                Grid.SetColumn(icon, 0);
                grid.Children.Add(icon);

                var texts = new StackLayout { Spacing = 0 };
                Grid.SetColumn(texts, 1);

                var title = new Label
                {
                    MaxLines = 10,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    LineBreakMode = LineBreakMode.WordWrap,
                    VerticalOptions = LayoutOptions.Center
                };
                title.SetBinding(Label.TextProperty, "Title");
                texts.Children.Add(title);

                var message = new Label
                {
                    MaxLines = 10,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    LineBreakMode = LineBreakMode.WordWrap,
                    VerticalOptions = LayoutOptions.Center
                };
                message.SetBinding(Label.TextProperty, "PromotionMsg");
                texts.Children.Add(message);

                grid.Children.Add(texts);
                return grid;
            });
        }
        #endregion


	}
}
