/*
 * Watches the SMS provider for an incoming message that matches a pattern and passes the matched
 * text to a callback once. StartObserving registers an SmsObserver that reports back through a
 * Handler, and StopObserving unregisters and disposes it.
 */
using Android;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Net;
using Velbetro.Shop.MobileApp.Services;
using System;

[assembly: Xamarin.Forms.Dependency(typeof(Velbetro.Shop.MobileApp.Droid.Services.VerificationCodeService))]
namespace Velbetro.Shop.MobileApp.Droid.Services
{
    public class VerificationCodeService : IVerificationCodeService
    {
        SmsObserver smsObserver;

        public void StartObserving(string regex, System.Action<string> callback)
        {
            var status = ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.ReadSms);

            // Without READ_SMS permission it returns silently, and the callback is never called.
            if (status != Android.Content.PM.Permission.Granted)
                return;


            // The handler uses the calling thread's Looper, so the callback runs on that thread.
            // Observation stops before any message is handled.
            var handler = new Handler(msg =>
            {
                StopObserving();

                // Code 1 is what SmsObserver sends when the pattern matched.
                if (msg.What == 1)
                {
                    var verCode = (string)msg.Obj;
                    callback(verCode);
                }
            });

            smsObserver = new SmsObserver(regex, handler);

            Application.Context.ContentResolver.RegisterContentObserver(Android.Net.Uri.Parse("content://sms"), true, smsObserver);
        }

        public void StopObserving()
        {
            if (smsObserver != null)
            {
                Application.Context.ContentResolver.UnregisterContentObserver(smsObserver);
                smsObserver.Dispose();
                smsObserver = null;
            }
        }
    }
}
