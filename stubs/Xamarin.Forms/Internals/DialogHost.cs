// Headless stand-in for Xamarin.Forms, written from the app's uses: where alerts and action sheets go.
// Each dialog is recorded and waits for an answer from the text screen or a test (or AutoAnswer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.Internals
{
    public sealed class DialogRequest
    {
        readonly TaskCompletionSource<string> _answer = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal DialogRequest(string kind, string title, string message, IReadOnlyList<string> buttons, string cancel)
        {
            Kind = kind;
            Title = title;
            Message = message;
            Buttons = buttons;
            Cancel = cancel;
        }

        // "alert", "actionsheet", or what another stand-in names it.
        public string Kind { get; }
        public string Title { get; }
        public string Message { get; }
        // The buttons in display order; Cancel is the one that dismisses (may be null).
        public IReadOnlyList<string> Buttons { get; }
        public string Cancel { get; }
        public Task<string> Result => _answer.Task;
        public bool IsAnswered => _answer.Task.IsCompleted;
        public string Answer => IsAnswered ? _answer.Task.Result : null;

        // Answers with a button's text (null dismisses with no choice); false if answered already or no such button.
        public bool Respond(string button)
        {
            if (button != null)
            {
                button = Buttons.FirstOrDefault(b => b == button) ?? Buttons.FirstOrDefault(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase));
                if (button == null)
                    return false;
            }
            if (!_answer.TrySetResult(button))
                return false;
            DialogHost.OnAnswered(this);
            return true;
        }

        public bool Respond(int index) => index >= 0 && index < Buttons.Count && Respond(Buttons[index]);

        // Closes the dialog as the back key would: with Cancel.
        public bool Dismiss() => Respond(Cancel);

        public override string ToString() => $"[{Kind}] {Title}: {Message} ({string.Join(" | ", Buttons)})" + (IsAnswered ? " -> " + Answer : "");
    }

    public static class DialogHost
    {
        static readonly object s_lock = new object();
        static readonly List<DialogRequest> s_pending = new List<DialogRequest>();
        static readonly List<DialogRequest> s_history = new List<DialogRequest>();

        // When true, a dialog with buttons is answered at once with its Cancel button (or its last one).
        public static bool AutoAnswer { get; set; }

        public static IReadOnlyList<DialogRequest> Pending
        {
            get
            {
                lock (s_lock)
                    return s_pending.ToList();
            }
        }

        public static IReadOnlyList<DialogRequest> History
        {
            get
            {
                lock (s_lock)
                    return s_history.ToList();
            }
        }

        // The dialog on top, if any.
        public static DialogRequest Current
        {
            get
            {
                lock (s_lock)
                    return s_pending.LastOrDefault();
            }
        }

        // True while a dialog with buttons waits for its answer.
        public static bool IsWaitingForAnswer
        {
            get
            {
                lock (s_lock)
                    return s_pending.Any(d => d.Buttons.Count > 0);
            }
        }

        // Raised when a dialog is shown and when one is answered.
        public static event EventHandler<DialogRequest> Shown;
        public static event EventHandler<DialogRequest> Answered;

        public static DialogRequest Show(string kind, string title, string message, IEnumerable<string> buttons, string cancel)
        {
            var request = new DialogRequest(kind, title, message, (buttons ?? Enumerable.Empty<string>()).Where(b => b != null).Distinct().ToList(), cancel);
            lock (s_lock)
            {
                s_pending.Add(request);
                s_history.Add(request);
            }
            Shown?.Invoke(null, request);
            if (AutoAnswer && request.Buttons.Count > 0)
                request.Respond(cancel ?? request.Buttons[request.Buttons.Count - 1]);
            return request;
        }

        // Answers the dialog on top with a button's text.
        public static bool Answer(string button) => Current?.Respond(button) ?? false;

        public static bool Answer(int index) => Current?.Respond(index) ?? false;

        // Dismisses what is pending and forgets the history (between tests).
        public static void Reset()
        {
            foreach (var request in Pending)
                request.Respond(null);
            lock (s_lock)
                s_history.Clear();
        }

        internal static void OnAnswered(DialogRequest request)
        {
            lock (s_lock)
                s_pending.Remove(request);
            Answered?.Invoke(null, request);
        }
    }
}
