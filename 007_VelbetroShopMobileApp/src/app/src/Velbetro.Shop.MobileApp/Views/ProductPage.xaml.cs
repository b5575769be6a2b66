/*
 * Supplies item templates for the product page: one shows each bound item as an image, the other
 * shows each item's Name as a small purple tag. Each static factory returns a DataTemplate whose
 * lambda builds a new view for every item.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Essentials;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Controls;
using ValleLia.Xamarin.Controls;
using FFImageLoading.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductPage : ContentPage
	{
        #region Templates
        private static DataTemplate CreateImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new CachedImage();
                // The "." path binds Source to the item itself, so each element of the bound
                // collection must be usable as an image source.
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
                // Each item needs a Name property, or the tag shows no text.
                tag.SetBinding(Tag.TextProperty, "Name");
                return tag;
            });
        }

        #endregion


	}
}
