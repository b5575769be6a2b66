// Headless stand-in for Android (Mono.Android), written from the Android head's uses: contexts, intents, the
// content resolver (the SMS provider of Android.Internals.Phone) and its observers and cursors, and content URIs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Internals;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public Res.Resources Resources => Res.Resources.Device;

        public ContentResolver ContentResolver => ContentResolver.Instance;

        // The phone's services by name; null for a service the phone has not.
        public Java.Lang.Object GetSystemService(string name) => Phone.GetSystemService(name);

        public void StartActivity(Intent intent) => Phone.StartActivity(intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x04000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        // An explicit intent: starts the activity or service of that class.
        public Intent(Context context, Type type)
        {
            Component = type;
        }

        // An implicit intent: an action on data, for whichever app handles it (none here).
        public Intent(string action, Android.Net.Uri uri)
        {
        }

        public Intent(Intent other)
        {
            Component = other.Component;
            Flags = other.Flags;
            foreach (var extra in other._extras)
                _extras[extra.Key] = extra.Value;
        }

        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }

        // A copy of the extras (changing the intent later does not change it); null when it has none.
        public Bundle Extras => _extras.Count == 0 ? null : new Bundle(_extras);

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddCategory(string category) => this;

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }
    }

    public class ContentResolver
    {
        sealed class Registration
        {
            public Android.Net.Uri Uri;
            public bool Descendants;
            public Android.Database.ContentObserver Observer;
        }

        readonly List<Registration> _observers = new List<Registration>();

        ContentResolver()
        {
        }

        internal static ContentResolver Instance { get; } = new ContentResolver();

        // The SMS inbox, the newest first: the app's one query is of content://sms/inbox by "date desc".
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) =>
            Phone.Sms.Query();

        // The observer hears of changes to the URI (and to those under it, with notifyForDescendants).
        public void RegisterContentObserver(Android.Net.Uri uri, bool notifyForDescendants, Android.Database.ContentObserver observer)
        {
            lock (_observers)
                _observers.Add(new Registration { Uri = uri, Descendants = notifyForDescendants, Observer = observer });
        }

        public void UnregisterContentObserver(Android.Database.ContentObserver observer)
        {
            lock (_observers)
                _observers.RemoveAll(r => r.Observer == observer);
        }

        // Tells the observers of the URI, or of one above it that asked for its descendants.
        public void NotifyChange(Android.Net.Uri uri, Android.Database.ContentObserver observer)
        {
            List<Registration> matching;
            var changed = uri.ToString();
            lock (_observers)
                matching = _observers.Where(r => r.Observer != observer
                    && (r.Uri.ToString() == changed || r.Descendants && changed.StartsWith(r.Uri.ToString().TrimEnd('/') + "/", StringComparison.Ordinal))).ToList();
            foreach (var registration in matching)
                registration.Observer.DispatchChange(uri);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.Content.Res
{
    public sealed class Resources
    {
        // Essentials' display: density 3.
        internal static Resources Device { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { Density = 3 };
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        public override string ToString() => _text;
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    // Hears of changes to content on its handler's thread (the UI loop).
    public abstract class ContentObserver : Java.Lang.Object
    {
        readonly Handler _handler;

        protected ContentObserver(Handler handler)
        {
            _handler = handler;
        }

        public virtual void OnChange(bool selfChange, Android.Net.Uri uri)
        {
        }

        internal void DispatchChange(Android.Net.Uri uri) => _handler.Post(() => OnChange(false, uri));
    }

    // The rows of a query; the app reads only the first.
    sealed class RowCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;

        public RowCursor(string[] columns, List<object[]> rows)
        {
            _columns = columns;
            _rows = rows;
        }

        public bool MoveToFirst() => _rows.Count > 0;

        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);

        public string GetString(int columnIndex) => _rows[0][columnIndex]?.ToString();

        public void Close()
        {
        }
    }
}
