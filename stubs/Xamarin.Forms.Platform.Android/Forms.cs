// Headless stand-in for Xamarin.Forms' Android platform, written from the Android head's uses: Forms.Init, and the
// activity that hosts the app. Loading the app makes it the current application, shown on the Xamarin.Forms
// stand-in's text screen; the activity's start, stop and restart start the app, put it to sleep and resume it; the
// back key goes to the app's pages first.
using System;
using Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void SetFlags(params string[] flags)
        {
        }

        public static void Init(global::Android.Content.Context activity, Bundle bundle)
        {
        }
    }

    // Names the renderer that draws a view of the app on the platform.
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        Application _application;
        bool _started;

        // The layouts of the tab bar and the toolbar (not drawn here).
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.Current = application;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_application == null)
                return;
            if (_started)
                _application.SendResume();
            else
                _application.SendStart();
            _started = true;
        }

        protected override void OnStop()
        {
            base.OnStop();
            _application?.SendSleep();
        }

        // The app's pages take the back key first (a modal page or a navigation page pops); else the activity finishes.
        public override void OnBackPressed()
        {
            if (_application?.SendBackButtonPressed() == true)
                return;
            base.OnBackPressed();
        }
    }
}
