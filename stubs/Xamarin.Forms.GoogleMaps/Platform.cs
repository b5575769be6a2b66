// Headless stand-in for Xamarin.Forms.GoogleMaps, written from the Android head's uses: the platform's part. Init
// takes the platform's settings (nothing here uses them); the factory makes the native image of a pin's icon (an
// asset of the app), which a drawn map would show.
using Xamarin.Forms.GoogleMaps.Android;

namespace Xamarin.Forms.GoogleMaps.Android.Factories
{
    public interface IBitmapDescriptorFactory
    {
        global::Android.Gms.Maps.Model.BitmapDescriptor ToNative(BitmapDescriptor descriptor);
    }

    public sealed class DefaultBitmapDescriptorFactory : IBitmapDescriptorFactory
    {
        DefaultBitmapDescriptorFactory()
        {
        }

        public static DefaultBitmapDescriptorFactory Instance { get; } = new DefaultBitmapDescriptorFactory();

        public global::Android.Gms.Maps.Model.BitmapDescriptor ToNative(BitmapDescriptor descriptor) =>
            global::Android.Gms.Maps.Model.BitmapDescriptorFactory.FromAsset(descriptor.Id);
    }
}

namespace Xamarin.Forms.GoogleMaps.Android
{
    public sealed class PlatformConfig
    {
        // Makes the native images of the pins' icons.
        public Factories.IBitmapDescriptorFactory BitmapDescriptorFactory { get; set; }
    }
}

namespace Xamarin
{
    public static class FormsGoogleMaps
    {
        public static void Init(global::Android.App.Activity activity, global::Android.OS.Bundle bundle, PlatformConfig config = null)
        {
        }
    }
}
