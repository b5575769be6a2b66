// Headless stand-in for Xamarin.Forms, written from the app's uses: what the platform's stand-in (Android's)
// shows on the text screen beside the app (its notifications, the app's icon), and where the back key goes.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Internals
{
    public interface IPlatformScreen
    {
        // The platform's lines, shown below the page, numbered: each can be tapped.
        IEnumerable<PlatformLine> Lines();

        // The back key (when no dialog is open); false when nothing on the platform's side takes it.
        bool SendBackPressed();
    }

    public sealed class PlatformLine
    {
        public PlatformLine(string text, Action tap)
        {
            Text = text;
            Tap = tap;
        }

        public string Text { get; }
        public Action Tap { get; }
    }
}
