// Headless stand-in for Aliyun mobile push on Android, written from the Android head's uses: the service that
// receives the push channel's messages and notification events. The app does not start the push SDK, so nothing
// comes through it here.
using System.Collections.Generic;
using Android.Content;

namespace Com.Alibaba.Sdk.Android.Push.Notification
{
    // A message (not a notification) pushed to the app.
    public class CPushMessage : Java.Lang.Object
    {
    }
}

namespace Com.Alibaba.Sdk.Android.Push
{
    public abstract class AliyunMessageIntentService : global::Android.App.Service
    {
        protected abstract void OnMessage(Context context, Notification.CPushMessage cPushMessage);

        protected abstract void OnNotification(Context context, string title, string summary, IDictionary<string, string> extraMap);

        protected abstract void OnNotificationClickedWithNoAction(Context context, string title, string summary, string extraMap);

        // The user opened a notification; extraMap is its extra parameters as JSON.
        protected abstract void OnNotificationOpened(Context context, string title, string summary, string extraMap);

        protected abstract void OnNotificationReceivedInApp(Context context, string title, string summary, IDictionary<string, string> extraMap,
            int openType, string openActivity, string openUrl);

        protected abstract void OnNotificationRemoved(Context context, string messageId);
    }
}
