// Stand-in for Acr.UserDialogs, written from the app's uses: the settings of the dialogs the app shows.
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black,
        Clear
    }

    /// <summary>
    /// Only Top is defined in this stub, while the library's ToastPosition also has Bottom.
    /// </summary>
    public enum ToastPosition
    {
        Top
    }

    public class AlertConfig
    {
        public string Message { get; set; }

        // Runs once the user has closed the alert.
        public Action OnAction { get; set; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; }
        public ToastPosition? Position { get; set; }
        public System.Drawing.Color? BackgroundColor { get; set; }
        public System.Drawing.Color? MessageTextColor { get; set; }
        public TimeSpan Duration { get; set; }
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; }
        public Action Action { get; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public ActionSheetOption Cancel { get; set; }
        public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();
        public bool UseBottomSheet { get; set; }
    }
}
