// Headless stand-in for Android (Mono.Android): the phone the app runs on, for the host and the tests (Android has
// no such class). It installs the app (the assembly holding its activities and services, as its manifest lists
// them), taps its launcher icon, keeps its task of activities and runs their lifecycle on the UI loop, posts its
// notifications (the text screen lists them; tapping one opens it), receives SMS into its SMS provider, creates
// the app's service for an intent's action, and gives the back key to the activity on top.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Android.Internals
{
    public static class Phone
    {
        sealed class Posted
        {
            public int Id;
            public Notification Notification;
        }

        static readonly object s_lock = new object();
        static readonly List<Activity> s_task = new List<Activity>();
        static readonly List<Posted> s_notifications = new List<Posted>();
        static readonly HashSet<string> s_channels = new HashSet<string>();
        static readonly NotificationManager s_notificationManager = new NotificationManager();
        static readonly PowerManager s_powerManager = new PowerManager();
        static volatile bool s_foreground;

        internal static SmsProvider Sms { get; } = new SmsProvider();

        // The installed app.
        static Assembly App { get; set; }

        // True while an activity of the app is on the screen.
        public static bool IsForeground => s_foreground;

        // The app's task, the activity on top last.
        public static IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (s_lock)
                    return s_task.ToList();
            }
        }

        // The notifications in the shade, the newest first.
        static IReadOnlyList<Notification> Notifications
        {
            get
            {
                lock (s_lock)
                    return s_notifications.Select(p => p.Notification).ToList();
            }
        }

        static Activity Top
        {
            get
            {
                lock (s_lock)
                    return s_task.LastOrDefault();
            }
        }

        // Installs the app and taps its icon (on the UI loop): brings its task back to the front, or starts the
        // activity marked MainLauncher. From then on the text screen shows the phone's lines and gives it the back key.
        // An installed app has its files folder (.NET's Personal folder: here the user's Documents, made if missing).
        public static void Launch(Assembly app)
        {
            App = app ?? throw new ArgumentNullException(nameof(app));
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            TextScreen.Platform = new PhoneScreen();
            UiLoop.Post(() =>
            {
                if (Top != null)
                {
                    BringToFront();
                    return;
                }
                var launcher = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException($"{app.GetName().Name} has no launcher activity.");
                Start(new Intent(Application.Context, launcher).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask));
            });
        }

        // The app is installed afresh (between tests): its task, its notifications and its channels are gone.
        public static void Reset()
        {
            lock (s_lock)
            {
                s_task.Clear();
                s_notifications.Clear();
                s_channels.Clear();
            }
            s_foreground = false;
        }

        // The back key goes to the activity on top (on the UI loop); false when no activity of the app is on the screen.
        static bool BackPressed()
        {
            var top = Top;
            if (!s_foreground || top == null)
                return false;
            top.OnBackPressed();
            return true;
        }

        // Opens a notification as a tap in the shade does: sends its intent, and removes it when it cancels itself.
        static void Open(Notification notification)
        {
            if (notification.AutoCancel)
                lock (s_lock)
                    s_notifications.RemoveAll(p => p.Notification == notification);
            notification.ContentIntent?.Send();
        }

        // An SMS arrives from an address: it goes into the inbox (content://sms/inbox), whose observers hear of it.
        public static void ReceiveSms(string address, string body) => Sms.Receive(address, body);

        // The app's service that receives intents with this action (its [Service] and [IntentFilter]); null when none does.
        public static Service CreateService(string action)
        {
            var type = App?.GetTypes().FirstOrDefault(t => typeof(Service).IsAssignableFrom(t) && t.GetCustomAttribute<ServiceAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));
            return type == null ? null : (Service)Activator.CreateInstance(type);
        }

        internal static Java.Lang.Object GetSystemService(string name) => name switch
        {
            Context.NotificationService => s_notificationManager,
            Context.PowerService => s_powerManager,
            _ => null
        };

        // Starts the intent's activity (the app starts only its own, by class) on the UI loop.
        internal static void StartActivity(Intent intent) => UiLoop.Post(() => Start(intent));

        // As Android does by the flags and the launch mode: clears the activities above an existing one (clear top),
        // hands the intent to the one on top when it is single top (OnNewIntent), else creates one.
        static void Start(Intent intent)
        {
            var type = intent.Component;
            var existing = Activities.LastOrDefault(a => a.GetType() == type);
            if (existing != null && (intent.Flags & ActivityFlags.ClearTop) != 0)
                while (Top != existing)
                    Destroy(Top);
            if (existing != null && Top == existing && type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTop)
            {
                BringToFront();
                existing.PerformNewIntent(intent);
                return;
            }
            var previous = Top;
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (s_lock)
                s_task.Add(activity);
            activity.PerformCreate(null);
            if (activity.IsFinishing)
                return;
            s_foreground = true;
            activity.PerformStart();
            if (previous == null)
                return;
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                previous.Finish();
            else
                previous.PerformStop();
        }

        internal static void Finish(Activity activity)
        {
            var wasTop = Top == activity;
            Destroy(activity);
            if (!wasTop || !s_foreground)
                return;
            if (Top != null)
                Top.PerformStart();
            else
                s_foreground = false;
        }

        internal static bool MoveTaskToBack(Activity activity)
        {
            if (!Activities.Contains(activity))
                return false;
            s_foreground = false;
            Top?.PerformStop();
            return true;
        }

        static void BringToFront()
        {
            s_foreground = true;
            Top?.PerformStart();
        }

        static void Destroy(Activity activity)
        {
            lock (s_lock)
                s_task.Remove(activity);
            activity.PerformStop();
        }

        internal static void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (s_lock)
                s_channels.Add(channel.Id);
        }

        // Posts a notification in place of the app's one with that id; from Android 8 on, one on a channel the app has
        // not created is dropped, as Android drops it.
        internal static void Notify(int id, Notification notification)
        {
            lock (s_lock)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O && !s_channels.Contains(notification.ChannelId ?? ""))
                {
                    System.Diagnostics.Debug.WriteLine($"No channel found for the notification on '{notification.ChannelId}': not posted.");
                    return;
                }
                s_notifications.RemoveAll(p => p.Id == id);
                s_notifications.Insert(0, new Posted { Id = id, Notification = notification });
            }
        }

        // The phone's lines on the text screen: the notifications, and the app's icon while the app is not on the screen.
        sealed class PhoneScreen : IPlatformScreen
        {
            public IEnumerable<PlatformLine> Lines()
            {
                foreach (var notification in Notifications)
                    yield return new PlatformLine($"[notification] {notification.ContentTitle}: {notification.BigText ?? notification.ContentText}", () => Open(notification));
                if (!s_foreground)
                    yield return new PlatformLine(Top != null ? "[app] in the background (tap to bring it back)" : "[app] not running (tap to open it)", () => Launch(App));
            }

            public bool SendBackPressed() => BackPressed();
        }
    }

    // The SMS inbox (content://sms/inbox) with the one column the app reads: body.
    sealed class SmsProvider
    {
        static readonly string[] s_columns = { "body" };
        readonly List<object[]> _rows = new List<object[]>();

        public void Receive(string address, string body)
        {
            int id;
            lock (_rows)
            {
                _rows.Insert(0, new object[] { body });
                id = _rows.Count;
            }
            ContentResolver.Instance.NotifyChange(Android.Net.Uri.Parse("content://sms/inbox/" + id), null);
        }

        // The inbox's rows, the newest first.
        public ICursor Query()
        {
            lock (_rows)
                return new RowCursor(s_columns, _rows.ToList());
        }
    }
}
