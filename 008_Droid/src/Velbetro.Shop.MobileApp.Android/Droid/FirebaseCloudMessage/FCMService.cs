/*
 * Receives Firebase Cloud Messaging messages, posts a system notification that opens MainActivity
 * with the message data as intent extras, and writes status values from that data to
 * NotifyData.txt in the personal folder. OnMessageReceived picks a posting path by SDK level, then
 * queues a thread-pool check that wakes the screen when this process is in the foreground. The two
 * posting methods are async void without any await, so each runs to the end before returning, and
 * every exception inside them is caught and written to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Firebase.Messaging;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Views;
using static Android.Support.V4.App.NotificationCompat;

namespace Velbetro.Shop.MobileApp.Droid.FirebaseCloudMessage
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FCMService : FirebaseMessagingService
    {
        Dictionary<string, string> dicDataMessage = new Dictionary<string, string>();
        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);

            // SDK level 26 is Android 8.0; this path uses the platform NotificationManager and a
            // random request code, while the older path uses NotificationManagerCompat and a fixed
            // one.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                SendNotificationForAndroidOreo(message.GetNotification().Title, message.GetNotification().Body, message.Data);
                // The wake-up check runs on a pool thread after the notification is already
                // posted; the returned wake locks are discarded here.
                System.Threading.ThreadPool.QueueUserWorkItem((x) =>
                {
                    if (isApplicationInTheBackground() == false)
                        TurnDeviceLightOn(this.ApplicationContext);

                }, null);
            }
            else
            {
                SendNotification(message.GetNotification().Title, message.GetNotification().Body, message.Data);
                System.Threading.ThreadPool.QueueUserWorkItem((x) =>
                {
                    if (isApplicationInTheBackground() == false)
                        TurnDeviceLightOn(this.ApplicationContext);

                }, null);
            }
        }
        private bool isApplicationInTheBackground()
        {
            var state = new ActivityManager.RunningAppProcessInfo();
            // GetMyMemoryState fills the info for the calling process; any importance other than
            // Foreground, including Visible or cached, counts as background.
            ActivityManager.GetMyMemoryState(state);
            return state.Importance != Android.App.Importance.Foreground;
        }
        private List<PowerManager.WakeLock> TurnDeviceLightOn(Context context)
        {

            PowerManager powerManager = (PowerManager)context.GetSystemService(Android.Content.Context.PowerService);

            // IsInteractive is false when the screen is off, and only then are the locks taken;
            // with the screen already on the method returns null.
            bool screenStatus = powerManager.IsInteractive;
            if (!screenStatus)
            {
                // AcquireCausesWakeup turns the screen on when the lock is acquired, and
                // OnAfterRelease keeps it lit briefly after release; the 10000 ms argument makes
                // each lock release itself after ten seconds.
                PowerManager.WakeLock wl = powerManager.NewWakeLock((WakeLockFlags.Full | WakeLockFlags.AcquireCausesWakeup | WakeLockFlags.OnAfterRelease), "myLock");
                wl.Acquire(10000);
                PowerManager.WakeLock wl_cpu = powerManager.NewWakeLock((WakeLockFlags.Partial), "myCpuLock");
                wl_cpu.Acquire(10000);

                var wakeLocks = new List<PowerManager.WakeLock>();
                wakeLocks.Add(wl);
                wakeLocks.Add(wl_cpu);
                return wakeLocks;
            }
            return null;
        }

        async void SendNotification(String messageTitle, String messageBody, IDictionary<string, string> data)
        {

            try
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTop means that if MainActivity is already in the task, activities above it
                // are closed and it receives this intent.
                intent.AddFlags(ActivityFlags.ClearTop);
                foreach (String key in data.Keys)
                {
                    intent.PutExtra(key, data[key]);
                }

                // The request code is always NotificationId, so UpdateCurrent overwrites the
                // extras of a still-pending intent from an earlier message; OneShot lets the
                // intent be used only once.
                var pendingIntent = PendingIntent.GetActivity(this, MainActivity.NotificationId, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

                // Serves as the public version for the private notification, so the lock screen
                // shows only the title and not the body.
                var channelBuilder = new NotificationCompat.Builder(this, MainActivity.ChannelId)
                  .SetSmallIcon(Resource.Drawable.icon)
                  .SetContentTitle(messageTitle)
                  .SetPriority(NotificationCompat.PriorityDefault);


                var notificationBuilder = new NotificationCompat.Builder(this, MainActivity.ChannelId)
                 .SetSmallIcon(Resource.Drawable.icon)
                 
                 .SetContentTitle(messageTitle)
                 .SetContentText(messageBody)
                 .SetStyle(new BigTextStyle().BigText(messageBody))
                 .SetAutoCancel(true)
                 .SetContentIntent(pendingIntent)
                 .SetFullScreenIntent(pendingIntent, true) 
                 .SetPriority(NotificationCompat.PriorityDefault)
                 .SetVisibility(NotificationCompat.VisibilityPrivate)
                 .SetPublicVersion(channelBuilder.Build());
      
                notificationBuilder.SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon));
                notificationBuilder.SetColor(Android.Graphics.Color.Rgb(33, 150, 243));

                var notificationManager = NotificationManagerCompat.From(this);
                // Posting with the fixed NotificationId replaces any earlier notification with
                // that id, so only the latest message stays visible.
                notificationManager.Notify(MainActivity.NotificationId, notificationBuilder.Build());

                string docFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string tokenNotificationFile = System.IO.Path.Combine(docFolder, "NotifyData.txt");
                // File.Delete does not throw when the file is absent, so the file is cleared
                // before each write; if parsing below throws, the file stays deleted.
                File.Delete(tokenNotificationFile);

                var notifyData = string.Empty;


                if (intent.Extras != null)
                {
                    foreach (var extraKey in intent.Extras.KeySet())
                    {

                        var valueDataFCM = intent.Extras.GetString(extraKey);
                        // Any key containing "ObjectData" is expected to hold a JSON object of
                        // string values. For example {"StatusTrade":"3"} appends "3\n"; a missing
                        // StatusTrade gives null, which appends just "\n", and invalid JSON throws
                        // into the catch below.
                        if (extraKey.Contains("ObjectData"))
                        {
                            Dictionary<string, string> objectData = JsonConvert.DeserializeObject<Dictionary<string, string>>(valueDataFCM);

                            var statusID = objectData.GetValueOrDefault("StatusTrade");
                            intent.PutExtra("StatusTrade", statusID);

                            notifyData += statusID + "\n";
                        }
                    }
                    // Written only when the intent has extras; with no data keys the file is not
                    // recreated.
                    File.WriteAllText(tokenNotificationFile, notifyData);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.ToString());
            }
        }
        async void SendNotificationForAndroidOreo(String messageTitle, String messageBody, IDictionary<string, string> data)
        {
            try
            {
                var intent = new Intent(this, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                foreach (String key in data.Keys)
                {
                    intent.PutExtra(key, data[key]);
                }

                // A random request code gives each notification its own PendingIntent, so earlier
                // notifications keep their own extras instead of being overwritten.
                var pendingIntent = PendingIntent.GetActivity(this, new System.Random().Next(), intent, PendingIntentFlags.OneShot);

                var channelBuilder = new NotificationCompat.Builder(this, MainActivity.ChannelId)
               .SetSmallIcon(Resource.Drawable.icon)
               .SetContentTitle(messageTitle)
               .SetPriority(NotificationCompat.PriorityMax);


                var notificationBuilder = new NotificationCompat.Builder(this, MainActivity.ChannelId)
                 .SetSmallIcon(Resource.Drawable.icon)

                 .SetContentTitle(messageTitle)
                 .SetContentText(messageBody)
                 .SetAutoCancel(true)
                 .SetContentIntent(pendingIntent)
                 .SetStyle(new BigTextStyle().BigText(messageBody))
                 .SetFullScreenIntent(pendingIntent, true)
                 .SetPriority(NotificationCompat.PriorityMax)
                 .SetVisibility(NotificationCompat.VisibilityPrivate)
                 .SetPublicVersion(channelBuilder.Build())
                 .SetNumber(1); 

                // Still posts under MainActivity.NotificationId, so a new message replaces the
                // previous notification even though the PendingIntents differ.
                var notificationManager = (NotificationManager)this.GetSystemService(Context.NotificationService);
                notificationManager.Notify(MainActivity.NotificationId, notificationBuilder.Build());

                string docFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string tokenNotificationFile = System.IO.Path.Combine(docFolder, "NotifyData.txt");
                File.Delete(tokenNotificationFile);

                var notifyData = string.Empty;


                if (intent.Extras != null)
                {
                    foreach (var extraKey in intent.Extras.KeySet())
                    {

                        var valueDataFCM = intent.Extras.GetString(extraKey);
                        // Unlike the older path, the status is read directly from any key
                        // containing "StatusTrade", with no JSON parsing. For example
                        // {"StatusTrade":"3"} writes "3\n", and each further matching key adds
                        // another line.
                        if (extraKey.Contains("StatusTrade"))
                        {
                            intent.PutExtra("StatusTrade", valueDataFCM);

                            notifyData += valueDataFCM + "\n";
                        }
                    }
                    File.WriteAllText(tokenNotificationFile, notifyData);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.ToString());
            }
        }

        // Waits 50 ms, then pushes the PopupClosePayment popup with animation on the UI thread;
        // BeginInvokeOnMainThread only queues the work, so the returned task completes before the
        // popup appears.
        private async Task OpenDialogAutoCloseXenditInvoice()
        {
            await Task.Delay(50);
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await PopupNavigation.Instance.PushAsync(new Velbetro.Shop.MobileApp.Views.PopupClosePayment(), true);

            });
        }
    }

}
