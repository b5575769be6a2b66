/*
 * Hosts the Xamarin.Forms app on Android. OnCreate creates the notification channel, initialises
 * each UI and map plugin, loads the shared App, asks for any permissions not yet granted, and then
 * starts App Center. A back press goes to the popup plugin first. After that, it either sends the
 * task to the background or pops pages from the current tab. When a new intent arrives, the
 * presence of NotifyData.txt in the personal folder decides the route: an order list filtered by
 * the file's first line, or an app restart followed by the notification or login page. The app
 * field set in OnCreate is shared by the back and intent handlers.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Gms.Common;
using Xamarin.Forms.Platform.Android;
using ValleLia.Xamarin.Controls;
using Xamarin;
using Xamarin.Forms;
using Xamarin.Essentials;
using System;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System.Threading.Tasks;
using System.IO;
using Rg.Plugins.Popup;
using System.Linq;
using Microsoft.AppCenter.Distribute;
using Xamarin.Forms.GoogleMaps.Android;
using FFImageLoading.Forms.Platform;
using Acr.UserDialogs;
using Plugin.CurrentActivity;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using CarouselView.FormsPlugin.Android;

namespace Velbetro.Shop.MobileApp.Droid
{
    /// <summary>
    /// SingleTop delivers a relaunch to OnNewIntent when this activity is already on top, instead
    /// of creating a second instance. The listed configuration changes keep the activity alive
    /// through rotation, so the Forms app is not rebuilt.
    /// </summary>
    [Activity(LaunchMode =LaunchMode.SingleTop,Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// This is the channel Id registered by CreateNotificationChannel. It is internal so other
        /// code in this assembly can post to the same channel.
        /// </summary>
        internal static readonly string ChannelId = "notificationchannel";
        internal static readonly int NotificationId = 100;

        /// <summary>
        /// Assigned only in OnCreate. OnBackPressed and OnNewIntent dereference it without a null
        /// check, so they depend on OnCreate having run first.
        /// </summary>
        App app;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both layout resources must be set before base.OnCreate, which uses them to build the
            // tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;


            base.OnCreate(savedInstanceState);

            CreateNotificationChannel();
            IsPlayServicesAvailable();

            Popup.Init(this, savedInstanceState);
            CachedImageRenderer.Init(true);
            CarouselViewRenderer.Init();
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            UserDialogs.Init(this);
            CrossCurrentActivity.Current.Activity = this;
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            try
            {
                // If this library fails to load, the exception is written to the console and
                // startup continues without it.
                Xamarin.Android.Amap.Library.Load();
            }
            catch (System.Exception ex)
            {
                Console.Write(ex);
            }
            // Feature flags only take effect if they are set before Forms.Init.
            global::Xamarin.Forms.Forms.SetFlags("CollectionView_Experimental");
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // Swaps in the caching factory so that map icons with an Id are converted to native
            // bitmaps only once.
            var conf_map = new PlatformConfig
            {
                BitmapDescriptorFactory = new CachingNativeBitmapDescriptorFactory()
            };
            FormsGoogleMaps.Init(this, savedInstanceState, conf_map);

            app = new App();
            LoadApplication(app);
            RequestPromissions();

            AppCenter.Start("{APP_CENTER_SECRET}", typeof(Analytics), typeof(Crashes), typeof(Distribute));
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {

            // Forwarding the result to Xamarin.Essentials lets its own pending permission requests
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        }

        public override void OnBackPressed()
        {
            #region popup
            // If the popup plugin reports the press as not handled, the app goes to the background
            // in two cases: the main page is not a MultiNavigationPages, or the current tab is at
            // its root (one page or fewer). The activity itself stays alive.
            if (!Rg.Plugins.Popup.Popup.SendBackPressed(null))
            {
                if (app.MainPage is MultiNavigationPages tabbedPage)
                {
                    if (tabbedPage.CurrentPage.Navigation.NavigationStack.Count <= 1)
                    {
                        MoveTaskToBack(true);
                        return;
                    }
                }
                else
                {
                    MoveTaskToBack(true);
                    return;
                }
            }
            else 
            {
                // If the popup plugin did handle the press and the current tab holds more than one
                // page, one PopAsync is issued for each stack entry whose type name is not
                // LoginPage.
                if (app.MainPage is MultiNavigationPages tabbedPages)
                {
                    if (tabbedPages.CurrentPage.Navigation.NavigationStack.Count > 1)
                    {
                        var count = tabbedPages.CurrentPage.Navigation.NavigationStack.Count;
                        for (var i = 0; i < count; i++)
                        {
                            if (!tabbedPages.CurrentPage.Navigation.NavigationStack[i]
                                .GetType().Name.Equals("LoginPage"))
                            {
                                tabbedPages.CurrentPage.Navigation.PopAsync();
                            }

                        }
                    }

                }

            }
            #endregion popup
            // Reached in every case that did not return after moving the task to the background.
            base.OnBackPressed();
        }

        /// <summary>
        /// 申请定位等权限
        /// </summary>
        private void RequestPromissions()
        {
            var promissions = new List<string>
            {
                Android.Manifest.Permission.AccessFineLocation ,//精确定位 
                Android.Manifest.Permission.AccessCoarseLocation,//模糊定位
                Android.Manifest.Permission.ReadSms,
                Android.Manifest.Permission.ReadPhoneState
            };
            var requestPermissions = new List<string>();
            // Only permissions not yet granted are collected, so a user who already allowed all
            // four sees no prompt.
            promissions.ForEach(x =>
            {
                if (ContextCompat.CheckSelfPermission(this, x) != Permission.Granted)
                {
                    requestPermissions.Add(x);
                }
            });

            if (requestPermissions.Count > 0)
            {
                // Request code 1 comes back to OnRequestPermissionsResult together with the user's
                // choices.
                ActivityCompat.RequestPermissions(this, requestPermissions.ToArray(), 1);
            }

        }

        public bool IsPlayServicesAvailable()
        {
      
            // Any result code other than Success, including ones the user could resolve, makes
            // this return false.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
                return false;
            else
                return true;

        }

        public void CreateNotificationChannel()
        {

          
            // Notification channels only exist from Android 8.0 (API 26), so older versions skip
            // channel creation entirely.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return;
            }

            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            var channelName = "FCM Notifications";
            var channelDescription = "Firebase Cloud Messages appear in this channel";
            // High importance lets notifications on this channel play sound and appear as heads-up
            // alerts.
            var channel = new NotificationChannel(ChannelId, channelName, NotificationImportance.High)
            {
                Description = channelDescription
            };
            channel.EnableLights(true);
            channel.EnableVibration(true);
            channel.LockscreenVisibility = NotificationVisibility.Public;
            notificationManager.CreateNotificationChannel(channel);


        }

        protected override async void OnNewIntent(Intent intent)
        {
            // store new intent into activity intent. the following calls will use it.
     
            base.OnNewIntent(intent);
      
            var absPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            // The presence of this file chooses the order-list route. Without it, the app is
            // restarted and routed by login status.
            if (File.Exists(Path.Combine(absPath, "NotifyData.txt")))
            {
           
                var fileNames = Directory.EnumerateFiles(absPath, "NotifyData.txt");
      
                foreach (var fileName in fileNames)
                {
                    var text = File.ReadAllText(fileName);
                    var contents = text.Split('\n');


                    // Only the first line of the file is examined. Unshipped maps to
                    // WaitForDeliver, Shipped to Delivered, and Completed to TradeSuccess. Any
                    // other text, including an empty file, opens the All tab.
                    switch (contents[0])
                    {
                        //待发货
                        case "Unshipped":
                            await app.GotoOrderPageCommand("WaitForDeliver");
                            break;
                        //已发货
                        case "Shipped":
                            await app.GotoOrderPageCommand("Delivered");
                            break;
                        //已完成
                        case "Completed":
                           
                            await app.GotoOrderPageCommand("TradeSuccess");
                            break;
                        default:
              
                            await app.GotoOrderPageCommand("All");
                            break;

                    }
                }
            }
            else
            {
                // This runs on the main thread. The short delay gives the loading indicator a
                // moment to appear before Restart rebuilds the app. The login check then picks the
                // notification page or the login page, and the indicator is hidden only after that
                // navigation finishes.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    UserDialogs.Instance.ShowLoading("...");
                    await Task.Delay(10);
                    app.Restart();
                    
                    bool onLogin = await app.CheckLoginStatusCustomize();
                    if (onLogin)
                    {
                        await app.GotoNotificationPageCommand();

                    }
                    else
                    {
                        await app.HandleLoginPage();
                    }
                    UserDialogs.Instance.HideLoading();
              
                });
            }
      
        }
    }
}
