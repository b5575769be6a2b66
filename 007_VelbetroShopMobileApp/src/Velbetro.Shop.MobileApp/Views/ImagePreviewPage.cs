using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A photo shown whole, with its file name as the title (e.g. a photo added to an evaluation).
    /// </summary>
    public class ImagePreviewPage : ContentPage
    {
        public ImagePreviewPage(string fileName, ImageSource source)
        {
            ClassId = "ImagePreviewPage";
            Title = fileName;
            Content = new Image { Source = source, Aspect = Aspect.AspectFit };
        }
    }
}
