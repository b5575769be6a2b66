// Headless stand-in for Firebase on Android (Cloud Messaging and Instance ID), written from the Android head's uses.
// Firebase.Messaging.Internals.CloudMessaging is the cloud's side, for the host and the tests: it delivers a push
// message to the app's messaging service (the one that receives com.google.firebase.MESSAGING_EVENT), as Firebase
// does while the app runs. The instance ID's token is made on this phone, once per run.
using System;
using System.Collections.Generic;
using Android.Internals;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification _notification;

        // A message with its data and, when it has a title or a body, a notification.
        public RemoteMessage(IDictionary<string, string> data, string title, string body)
        {
            Data = new Dictionary<string, string>(data ?? new Dictionary<string, string>());
            if (title != null || body != null)
                _notification = new Notification(title, body);
        }

        public IDictionary<string, string> Data { get; }

        // Null for a data message.
        public Notification GetNotification() => _notification;

        public class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }
            public string Body { get; }
        }
    }
}

namespace Firebase.Messaging.Internals
{
    public static class CloudMessaging
    {
        public const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        // Delivers the message to a new instance of the installed app's messaging service, on the caller's thread (a
        // worker thread of the service, as on Android); false when the app has none.
        public static bool Send(RemoteMessage message)
        {
            if (!(Phone.CreateService(MessagingEvent) is FirebaseMessagingService service))
                return false;
            service.OnMessageReceived(message);
            return true;
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Android.App.Service
    {
        // The token has changed.
        public virtual void OnTokenRefresh()
        {
        }
    }

    public sealed class FirebaseInstanceId
    {
        FirebaseInstanceId()
        {
        }

        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        // The token that addresses this app on this phone.
        public string Token { get; } = Guid.NewGuid().ToString("N");
    }
}
