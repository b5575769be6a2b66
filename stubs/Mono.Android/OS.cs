// Headless stand-in for Android (Mono.Android), written from the Android head's uses: bundles, the OS version
// (the setting ANDROID_SDK_INT, by default 28: Android 9, Oreo or later), handlers and messages on the main
// thread (the UI loop of the Xamarin.Forms stand-in), power, telephony, logging, units and permission names.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values;

        internal Bundle(IDictionary<string, object> values)
        {
            _values = new Dictionary<string, object>(values);
        }

        public ICollection<string> KeySet() => _values.Keys.ToList();

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;
    }

    public enum BuildVersionCodes
    {
        O = 26
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt =>
                (BuildVersionCodes)(int.TryParse(Environment.GetEnvironmentVariable("ANDROID_SDK_INT"), out var level) ? level : 28);
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public Java.Lang.Object Obj { get; set; }
    }

    // Runs its messages on the main thread (the UI loop).
    public class Handler : Java.Lang.Object
    {
        readonly Action<Message> _handler;

        public Handler(Action<Message> handler)
        {
            _handler = handler;
        }

        public Message ObtainMessage(int what, Java.Lang.Object obj) => new Message { What = what, Obj = obj };

        public bool SendMessage(Message msg) => Post(() => _handler?.Invoke(msg));

        public bool Post(Action action)
        {
            UiLoop.Post(action);
            return true;
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 0x1,
        Full = 0x1a,
        AcquireCausesWakeup = 0x10000000,
        OnAfterRelease = 0x20000000
    }

    public sealed class PowerManager : Java.Lang.Object
    {
        // The screen is on: it is the console.
        public bool IsInteractive => true;

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        // Keeps the phone awake; the console never sleeps, so there is nothing to hold.
        public sealed class WakeLock : Java.Lang.Object
        {
            public void Acquire(long timeout)
            {
            }
        }
    }
}

namespace Android.Telephony
{
    public sealed class TelephonyManager : Java.Lang.Object
    {
        // The modem's IMEI: this phone has no modem, so none (as Android answers without one).
        public string Imei => null;
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // Brings the resource ids of the app's libraries in line with the app's; the head has no libraries with resources of their own.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine($"{tag}: {msg}");
            return 0;
        }
    }

    public sealed class DisplayMetrics
    {
        public float Density { get; internal set; }
    }

    public enum ComplexUnitType
    {
        Dip = 1
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => value * metrics.Density;
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string ReadSms = "android.permission.READ_SMS";
        }
    }
}
