// Headless stand-in for Android (Mono.Android), written from the Android head's uses: the manifest attributes,
// activities and services with their lifecycle (run by Android.Internals.Phone on the UI loop), the application
// context, notifications and their channels, pending intents, the process's importance, and toasts (not shown).
using System;
using Android.Content;
using Android.Content.PM;
using Android.Internals;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }

    // The intents (by action) that an activity or service receives.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    // The app's own context.
    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Service : Context
    {
    }

    public class Activity : Context
    {
        bool _started;

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnStop()
        {
        }

        // An intent for this activity while it is on top (single top) or brought back to the top.
        protected virtual void OnNewIntent(Intent intent)
        {
        }

        // The back key: the activity finishes.
        public virtual void OnBackPressed() => Finish();

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
        }

        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            Phone.Finish(this);
        }

        // The task goes behind the phone's home screen, its activities kept.
        public bool MoveTaskToBack(bool nonRoot) => Phone.MoveTaskToBack(this);

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformStart()
        {
            if (_started)
                return;
            _started = true;
            OnStart();
        }

        internal void PerformStop()
        {
            if (!_started)
                return;
            _started = false;
            OnStop();
        }
    }

    public enum NotificationImportance
    {
        High = 4
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The name and importance are dropped in this stub; Android keeps both on the channel.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
        }

        public string Id { get; }
        public string Description { get; set; }
        public NotificationVisibility LockscreenVisibility { get; set; }

        public void EnableLights(bool lights)
        {
        }

        public void EnableVibration(bool vibration)
        {
        }
    }

    // What a notification shows, and the intent that opening it sends.
    public class Notification : Java.Lang.Object
    {
        internal Notification()
        {
        }

        public string ChannelId { get; internal set; }
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public string BigText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public bool AutoCancel { get; internal set; }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        public void CreateNotificationChannel(NotificationChannel channel) => Phone.CreateNotificationChannel(channel);

        // Posts the notification, replacing the app's one with that id.
        public void Notify(int id, Notification notification) => Phone.Notify(id, notification);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        UpdateCurrent = 0x08000000
    }

    // An intent that the system sends later for the app (when a notification is opened); a copy of the intent as it was.
    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent _intent;

        PendingIntent(Intent intent)
        {
            _intent = new Intent(intent);
        }

        /// <summary>
        /// requestCode and flags are ignored here, so each call copies the intent as it is now; on
        /// Android, UpdateCurrent replaces the extras of a matching pending intent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);

        // Starts the activity from outside the app (in its task).
        internal void Send() => Phone.StartActivity(new Intent(_intent).AddFlags(ActivityFlags.NewTask));
    }

    public enum Importance
    {
        Foreground = 100,
        Cached = 400
    }

    public sealed class ActivityManager : Java.Lang.Object
    {
        // Fills in how important the app's process is now: foreground while one of its activities is shown.
        public static void GetMyMemoryState(RunningAppProcessInfo outState) =>
            outState.Importance = Phone.IsForeground ? Importance.Foreground : Importance.Cached;

        public sealed class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; set; }
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    // A short message over the app; only the WeChat service, which the app never uses, shows one: nothing is shown.
    public sealed class Toast : Java.Lang.Object
    {
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast();

        public void Show()
        {
        }
    }
}
