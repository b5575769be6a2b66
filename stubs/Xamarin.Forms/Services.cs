// Headless stand-in for Xamarin.Forms, written from the app's uses: Device (on the one UI loop),
// MessagingCenter, DependencyService, Command and the animation extensions (which finish at once).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";
        public const string macOS = "macOS";
        public const string GTK = "GTK";
        public const string Tizen = "Tizen";
        public const string WPF = "WPF";

        // "Android", as the app's head is Android.
        public static string RuntimePlatform { get; } = Android;
        /// <summary>
        /// Phone unless code sets it, whereas Xamarin.Forms reports the idiom of the device it runs
        /// on and gives the app no public setter.
        /// </summary>
        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;
        /// <summary>
        /// Always left-to-right in this stub, whereas Xamarin.Forms reports the device's layout
        /// direction, which is right-to-left under right-to-left locales.
        /// </summary>
        public static FlowDirection FlowDirection => FlowDirection.LeftToRight;
        public static bool IsInvokeRequired => UiLoop.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action) => UiLoop.Post(action);

        public static void StartTimer(TimeSpan interval, Func<bool> callback) => UiLoop.StartTimer(interval, callback);

        // Android's sizes, in device-independent units.
        public static double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // Returns fixed numbers and ignores targetElementType and useOldSizes, whereas
            // Xamarin.Forms passes all three to the platform to pick the size.
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                    return 14;
                case NamedSize.Medium:
                    return 17;
                case NamedSize.Large:
                    return 22;
                case NamedSize.Body:
                    return 16;
                case NamedSize.Header:
                    return 96;
                case NamedSize.Title:
                    return 24;
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Caption:
                    return 12;
                default:
                    return 14;
            }
        }

        public static double GetNamedSize(NamedSize size, Type targetElementType) => GetNamedSize(size, targetElementType, false);

        public static double GetNamedSize(NamedSize size, Element targetElement) => GetNamedSize(size, targetElement?.GetType(), false);
    }

    public interface IMessagingCenter
    {
        void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;
        void Send<TSender>(TSender sender, string message) where TSender : class;
        void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class;
        void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class;
        void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class;
        void Unsubscribe<TSender>(object subscriber, string message) where TSender : class;
    }

    // Messages are matched on the name and the sender (and argument) types given at compile time.
    public class MessagingCenter : IMessagingCenter
    {
        sealed class Subscription
        {
            public object Subscriber;
            public string Message;
            public Type SenderType;
            public Type ArgsType;
            public object Source;
            public Action<object, object> Callback;
        }

        /// <summary>
        /// Subscribers and their callbacks are held by strong references until Unsubscribe is
        /// called. Xamarin.Forms keeps only a weak reference to each subscriber, so a subscriber
        /// that is garbage-collected stops getting messages. Here a subscriber that is never
        /// unsubscribed stays alive and keeps receiving messages.
        /// </summary>
        readonly List<Subscription> _subscriptions = new List<Subscription>();

        public static IMessagingCenter Instance { get; } = new MessagingCenter();

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class =>
            Instance.Send(sender, message, args);

        public static void Send<TSender>(TSender sender, string message) where TSender : class => Instance.Send(sender, message);

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null)
            where TSender : class => Instance.Subscribe(subscriber, message, callback, source);

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null)
            where TSender : class => Instance.Subscribe(subscriber, message, callback, source);

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class =>
            Instance.Unsubscribe<TSender, TArgs>(subscriber, message);

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class => Instance.Unsubscribe<TSender>(subscriber, message);

        void IMessagingCenter.Send<TSender, TArgs>(TSender sender, string message, TArgs args) => InnerSend(message, typeof(TSender), typeof(TArgs), sender, args);

        void IMessagingCenter.Send<TSender>(TSender sender, string message) => InnerSend(message, typeof(TSender), null, sender, null);

        void IMessagingCenter.Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            InnerSubscribe(subscriber, message, typeof(TSender), typeof(TArgs), source, (s, a) => callback((TSender)s, (TArgs)a));
        }

        void IMessagingCenter.Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            InnerSubscribe(subscriber, message, typeof(TSender), null, source, (s, a) => callback((TSender)s));
        }

        void IMessagingCenter.Unsubscribe<TSender, TArgs>(object subscriber, string message) => InnerUnsubscribe(subscriber, message, typeof(TSender), typeof(TArgs));

        void IMessagingCenter.Unsubscribe<TSender>(object subscriber, string message) => InnerUnsubscribe(subscriber, message, typeof(TSender), null);

        void InnerSubscribe(object subscriber, string message, Type senderType, Type argsType, object source, Action<object, object> callback)
        {
            if (subscriber == null)
                throw new ArgumentNullException(nameof(subscriber));
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            lock (_subscriptions)
                _subscriptions.Add(new Subscription
                {
                    Subscriber = subscriber,
                    Message = message,
                    SenderType = senderType,
                    ArgsType = argsType,
                    Source = source,
                    Callback = callback
                });
        }

        void InnerUnsubscribe(object subscriber, string message, Type senderType, Type argsType)
        {
            if (subscriber == null)
                throw new ArgumentNullException(nameof(subscriber));
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.Subscriber == subscriber && s.Message == message && s.SenderType == senderType && s.ArgsType == argsType);
        }

        void InnerSend(string message, Type senderType, Type argsType, object sender, object args)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            List<Subscription> matching;
            lock (_subscriptions)
                matching = _subscriptions.Where(s => s.Message == message && s.SenderType == senderType && s.ArgsType == argsType).ToList();
            foreach (var subscription in matching)
            {
                bool stillSubscribed;
                lock (_subscriptions)
                    stillSubscribed = _subscriptions.Contains(subscription);
                if (stillSubscribed && (subscription.Source == null || ReferenceEquals(subscription.Source, sender)))
                    subscription.Callback(sender, args);
            }
        }
    }

    public enum DependencyFetchTarget
    {
        GlobalInstance,
        NewInstance
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType)
        {
            Implementor = implementorType;
        }

        public Type Implementor { get; }
    }

    // Finds implementations registered in code or marked [assembly: Dependency(typeof(X))] in loaded assemblies.
    public static class DependencyService
    {
        static readonly object s_lock = new object();
        static readonly List<Type> s_implementations = new List<Type>();
        static readonly Dictionary<Type, Type> s_mappings = new Dictionary<Type, Type>();
        static readonly Dictionary<Type, object> s_instances = new Dictionary<Type, object>();
        static readonly HashSet<Assembly> s_scanned = new HashSet<Assembly>();

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (s_lock)
            {
                if (fetchTarget == DependencyFetchTarget.GlobalInstance && s_instances.TryGetValue(typeof(T), out var existing))
                    return (T)existing;
                var implementation = Find(typeof(T));
                if (implementation == null)
                {
                    Scan();
                    implementation = Find(typeof(T));
                }
                if (implementation == null)
                    return null;
                var instance = (T)Activator.CreateInstance(implementation, true);
                if (fetchTarget == DependencyFetchTarget.GlobalInstance)
                    s_instances[typeof(T)] = instance;
                return instance;
            }
        }

        public static void Register<T>() where T : class
        {
            lock (s_lock)
                s_implementations.Add(typeof(T));
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (s_lock)
                s_mappings[typeof(T)] = typeof(TImpl);
        }

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (s_lock)
                s_instances[typeof(T)] = instance;
        }

        static Type Find(Type service)
        {
            if (s_mappings.TryGetValue(service, out var mapped))
                return mapped;
            return s_implementations.FirstOrDefault(service.IsAssignableFrom);
        }

        /// <summary>
        /// Runs again on every failed lookup and picks up assemblies loaded since the last scan,
        /// since s_scanned makes each assembly be read only once. Xamarin.Forms instead scans for
        /// Dependency attributes a single time, when the service is first used.
        /// </summary>
        static void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!s_scanned.Add(assembly) || assembly.IsDynamic)
                    continue;
                try
                {
                    foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute>())
                        if (attribute.Implementor != null && !s_implementations.Contains(attribute.Implementor))
                            s_implementations.Add(attribute.Implementor);
                }
                catch (Exception ex) when (ex is TypeLoadException || ex is FileNotFoundException || ex is BadImageFormatException)
                {
                }
            }
        }
    }

    public class Command : ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;

        public Command(Action<object> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action execute) : this(o => execute())
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute)
        {
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public Command(Action execute, Func<bool> canExecute) : this(o => execute(), o => canExecute())
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
            if (canExecute == null)
                throw new ArgumentNullException(nameof(canExecute));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => _execute(parameter);

        public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    // A parameter that is not a T (after converting XAML strings) is ignored, as Xamarin.Forms does.
    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute) : base(o =>
        {
            if (TryParameter(o, out var value))
                execute(value);
        })
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action<T> execute, Func<T, bool> canExecute) : base(o =>
        {
            if (TryParameter(o, out var value))
                execute(value);
        }, o => TryParameter(o, out var value) && canExecute(value))
        {
            if (execute == null)
                throw new ArgumentNullException(nameof(execute));
            if (canExecute == null)
                throw new ArgumentNullException(nameof(canExecute));
        }

        static bool TryParameter(object parameter, out T value)
        {
            if (parameter is T typed)
            {
                value = typed;
                return true;
            }
            if (TypeConversion.TryConvert(parameter, typeof(T), out var converted))
            {
                value = (T)converted;
                return true;
            }
            value = default;
            return false;
        }
    }

    // Not rendered: animations set their final values and finish at once.
    public static class ViewExtensions
    {
        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
        {
            view.TranslationX = x;
            view.TranslationY = y;
            return Task.FromResult(false);
        }

        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null)
        {
            view.Opacity = opacity;
            return Task.FromResult(false);
        }

        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null)
        {
            view.Scale = scale;
            return Task.FromResult(false);
        }

        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null)
        {
            view.Rotation = rotation;
            return Task.FromResult(false);
        }

        public static void CancelAnimations(VisualElement view)
        {
        }
    }

    public static class AnimationExtensions
    {
        public static bool AnimationIsRunning(this IAnimatable self, string handle) => false;

        public static bool AbortAnimation(this IAnimatable self, string handle) => false;
    }
}
