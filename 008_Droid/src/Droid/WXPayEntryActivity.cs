/*
 * Receives the WeChat app's result intent and hands it to WechatService, which routes the result
 * to the stored login or payment callback. Exported lets the other app launch it, Name fixes its
 * Java class name, and the translucent theme plus Finish keep it from being seen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Velbetro.Shop.MobileApp.Droid.Services;

namespace Velbetro.Shop.MobileApp.Droid
{
    [Activity(
        Exported = true,
        Name = "com.example.shopapp.wxapi.WXPayEntryActivity",
        LaunchMode = LaunchMode.SingleInstance,
        Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    public class WXPayEntryActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            WechatService.HandleIntent(Intent);
            Finish();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Replacing Intent makes later reads see this newest intent rather than the one that
            // created the activity.
            Intent = intent;
            WechatService.HandleIntent(Intent);
        }
    }
}
