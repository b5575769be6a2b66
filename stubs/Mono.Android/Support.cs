// Headless stand-in for the Android support libraries (Xamarin.Android.Support v4 and v7 AppCompat), written
// from the Android head's uses: the AppCompat activity, permissions (all granted here), and the notification
// builder and manager.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Internals;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        // The user has granted the app every permission it asks for.
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        // Never reached: CheckSelfPermission grants every permission.
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
        }
    }

    public sealed class NotificationManagerCompat
    {
        NotificationManagerCompat()
        {
        }

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        public void Notify(int id, Notification notification) => Phone.Notify(id, notification);
    }

    public static class NotificationCompat
    {
        public const int PriorityDefault = 0;
        public const int PriorityMax = 2;
        public const int VisibilityPrivate = 0;

        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            internal string Text { get; private set; }

            public BigTextStyle BigText(string cs)
            {
                Text = cs;
                return this;
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            // The icons, colour, priority, visibility, public version and count are taken and not shown: the text screen shows the title and the text.
            public Builder SetSmallIcon(int icon) => this;

            public Builder SetLargeIcon(Bitmap icon) => this;

            public Builder SetColor(int argb) => this;

            public Builder SetPriority(int priority) => this;

            public Builder SetVisibility(int visibility) => this;

            public Builder SetPublicVersion(Notification notification) => this;

            public Builder SetNumber(int number) => this;

            // Opened at once on a locked screen; the console's screen is on, so the notification is posted as the others are.
            public Builder SetFullScreenIntent(PendingIntent intent, bool highPriority) => this;

            public Builder SetContentTitle(string title) => Set(() => _notification.ContentTitle = title);

            public Builder SetContentText(string text) => Set(() => _notification.ContentText = text);

            public Builder SetStyle(Style style) => Set(() => _notification.BigText = (style as BigTextStyle)?.Text);

            public Builder SetAutoCancel(bool autoCancel) => Set(() => _notification.AutoCancel = autoCancel);

            public Builder SetContentIntent(PendingIntent intent) => Set(() => _notification.ContentIntent = intent);

            public Notification Build() => new Notification
            {
                ChannelId = _notification.ChannelId,
                ContentTitle = _notification.ContentTitle,
                ContentText = _notification.ContentText,
                BigText = _notification.BigText,
                ContentIntent = _notification.ContentIntent,
                AutoCancel = _notification.AutoCancel
            };

            Builder Set(Action set)
            {
                set();
                return this;
            }
        }
    }
}
