// Headless stand-in for Plugin.CurrentActivity, written from the Android head's uses: the activity that the
// plugins work with, as the head sets it.
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityHolder();

        sealed class CurrentActivityHolder : ICurrentActivity
        {
            public Activity Activity { get; set; }
        }
    }
}
