// Headless stand-in for Xamarin.FFImageLoading.Forms, written from the Android head's uses: the platform's Init.
// Nothing is drawn here, so there is no renderer to set up.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
