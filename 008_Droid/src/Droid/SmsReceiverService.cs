/*
 * Watches the SMS content provider. When the inbox changes, it reads the newest message and sends
 * the first text matching a regex to a Handler as message code 1. Change notifications run on that
 * handler's thread.
 */
using Android.App;
using Android.OS;
using Android.Database;
using Java.Util.Regex;
using Android.Net;

namespace Velbetro.Shop.MobileApp.Droid
{
    public class SmsObserver : ContentObserver
    {
        private readonly string _regex;
        private readonly Handler _handler;

        public SmsObserver(string regex, Handler handler) : base(handler)
        {
            _regex = regex;
            _handler = handler;
        }

        public override void OnChange(bool selfChange, Android.Net.Uri uri)
        {
            base.OnChange(selfChange, uri);
            // Changes outside the inbox, such as other SMS folders, are ignored.
            if (!uri.ToString().Contains("content://sms/inbox"))
                return;
            var inboxUri = Android.Net.Uri.Parse("content://sms/inbox");

            // Sorting by date descending puts the newest message in the first row, which is the
            // only one read.
            var cursor = Application.Context.ContentResolver.Query(inboxUri, null, null, null, "date desc");
            if (cursor != null)
            {
                if (cursor.MoveToFirst())
                {
                    var body = cursor.GetString(cursor.GetColumnIndex("body"));
                    Pattern p = Pattern.Compile(_regex);
                    Matcher m = p.Matcher(body);
                    // Group 0 is the whole match. When nothing matches, no message is sent and
                    // observation continues.
                    if (m.Find())
                    {
                        var mat = m.Group(0);
                        var msg = _handler.ObtainMessage(1, mat);
                        _handler.SendMessage(msg);
                    }
                }
                cursor.Close();
            }
        }
    }
}
