// Headless stand-in for CarouselView.FormsPlugin, written from the app's uses: the Android renderer's Init, which
// keeps the renderer in the app's build; nothing is rendered here.
namespace CarouselView.FormsPlugin.Android
{
    public static class CarouselViewRenderer
    {
        public static void Init()
        {
        }
    }
}
