/*
 * Receives push events from the Aliyun push SDK as an Android service and forwards only
 * notification-open events to the shared notification handler. The service name and intent-filter
 * actions tie it to the SDK's received, opened and removed broadcasts. All other callbacks,
 * including plain messages, do nothing.
 */
using Android.Content;
using Com.Alibaba.Sdk.Android.Push;
using Com.Alibaba.Sdk.Android.Push.Notification;
using System.Collections.Generic;
using Android.App;
using Velbetro.Shop.MobileApp.Handlers;

namespace Velbetro.Shop.MobileApp.Droid.Services
{
    [Service(Name = "com.example.shopapp.AliyunNotificationService")]
    [IntentFilter(new[]
    {
        "com.alibaba.push2.action.NOTIFICATION_OPENED",
        "com.alibaba.push2.action.NOTIFICATION_REMOVED",
        "com.alibaba.sdk.android.push.RECEIVE"
    })]
    public class AliyunPushService : AliyunMessageIntentService
    {
        protected override void OnMessage(Context context, CPushMessage cPushMessage)
        {
        }

        protected override void OnNotification(Context context, string title, string summary, IDictionary<string, string> extraMap)
        {
        }

        protected override void OnNotificationClickedWithNoAction(Context context, string title, string summary, string extraMap)
        {
        }

        protected override void OnNotificationOpened(Context context, string title, string summary, string extraMap)
        {
            // The extra map arrives here as one string, unlike the dictionary in OnNotification,
            // and is passed on unparsed.
            NotificationHandler.Instance.Handle(extraMap);
        }

        protected override void OnNotificationReceivedInApp(Context context,
            string title,
            string summary,
            IDictionary<string, string> extraMap,
            int openType,
            string openActivity,
            string openUrl)
        {
        }

        protected override void OnNotificationRemoved(Context context, string messageId)
        {
        }
    }
}
