// Headless stand-in for Xamarin.Essentials, written from the app's uses: the network state and the
// display. This machine is taken to be online (the app talks to the server stand-in) and to have a
// 1080 x 1920 pixel display at density 3 (360 x 640 device-independent units).
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }

    public sealed class DisplayInfo
    {
        internal DisplayInfo(double height, double density)
        {
            Height = height;
            Density = density;
        }

        // Pixels.
        public double Height { get; }
        // Pixels per device-independent unit.
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1920, 3);
    }
}
