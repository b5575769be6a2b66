// Stand-in for Acr.UserDialogs, written from the app's uses: UserDialogs.Instance. Every dialog goes through
// Xamarin.Forms.Internals.DialogHost, so the text screen shows it and the user's tap (or a test) answers it.
// Toasts are shown and answered at once; a loading dialog stays pending until HideLoading.
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message);
        IDisposable Alert(AlertConfig config);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        IDisposable ActionSheet(ActionSheetConfig config);
        IDisposable Toast(ToastConfig config);
        void ShowLoading(string title, MaskType? maskType = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new DialogHostUserDialogs();

        // The activity the dialogs would show over; here they go through DialogHost, which needs none.
        public static void Init(global::Android.App.Activity activity)
        {
        }
    }

    sealed class DialogHostUserDialogs : IUserDialogs
    {
        const string OkText = "OK";
        const string CancelText = "Cancel";

        readonly object _lock = new object();
        DialogRequest _loading;

        public IDisposable Alert(string message) => Alert(new AlertConfig { Message = message });

        public IDisposable Alert(AlertConfig config)
        {
            var request = DialogHost.Show("alert", null, config.Message, new[] { OkText }, OkText);
            _ = AfterAnswerAsync(request, answer => config.OnAction?.Invoke());
            return new Dismisser(request);
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            okText ??= OkText;
            return DialogHost.Show("alert", title, message, new[] { okText }, okText).Result;
        }

        public async Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            okText ??= OkText;
            cancelText ??= CancelText;
            var answer = await DialogHost.Show("confirm", title, message, new[] { okText, cancelText }, cancelText).Result;
            return answer == okText;
        }

        // The options, then Cancel; the chosen one's action runs once the user has chosen.
        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            var options = config.Options.Concat(config.Cancel == null ? Enumerable.Empty<ActionSheetOption>() : new[] { config.Cancel }).ToList();
            var request = DialogHost.Show("actionsheet", config.Title, null, options.Select(o => o.Text), config.Cancel?.Text);
            _ = AfterAnswerAsync(request, answer => options.FirstOrDefault(o => o.Text == answer)?.Action?.Invoke());
            return new Dismisser(request);
        }

        public IDisposable Toast(ToastConfig config)
        {
            var request = DialogHost.Show("toast", null, config.Message, null, null);
            request.Respond((string)null);
            return new Dismisser(request);
        }

        // One loading dialog at a time: a new one replaces the one shown.
        public void ShowLoading(string title, MaskType? maskType = null)
        {
            HideLoading();
            var request = DialogHost.Show("loading", null, title, null, null);
            lock (_lock)
                _loading = request;
        }

        public void HideLoading()
        {
            DialogRequest request;
            lock (_lock)
            {
                request = _loading;
                _loading = null;
            }
            request?.Respond((string)null);
        }

        // Runs an action with the user's answer (not when the dialog was closed without one).
        static async Task AfterAnswerAsync(DialogRequest request, Action<string> action)
        {
            var answer = await request.Result;
            if (answer != null)
                action(answer);
        }

        sealed class Dismisser : IDisposable
        {
            readonly DialogRequest _request;

            public Dismisser(DialogRequest request)
            {
                _request = request;
            }

            public void Dispose() => _request.Respond((string)null);
        }
    }
}
