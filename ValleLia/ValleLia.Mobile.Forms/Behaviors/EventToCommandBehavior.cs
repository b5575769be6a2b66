/*
 * Hooks a handler onto an event of the attached view, found by name through reflection, and runs
 * the bound command from it. OnAttachedTo records the view, copies its binding context and
 * subscribes; setting EventName later resubscribes through the property's change callback.
 * Subscribe first removes any earlier handler, so at most one is hooked at a time. OnDetachingFrom
 * unhooks before it clears the view, because Unsubscribe needs the view to remove the handler
 * from.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Behaviors
{
    /// <summary>
    /// Runs a command when the view raises the event named by <see cref="EventName"/>. The command gets
    /// <see cref="CommandParameter"/>, or the event's arguments when no parameter is given (e.g. the
    /// ItemTappedEventArgs of a list's ItemTapped). The behaviour binds against the view's binding context.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        /// <summary>
        /// Before the behavior is attached, _view is null, so this callback only clears state and
        /// returns; OnAttachedTo subscribes later with the name set by then.
        /// </summary>
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
            propertyChanged: (b, o, n) => ((EventToCommandBehavior)b).Subscribe());
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// A single handler method serves every event type, because its object parameters accept
        /// any sender and any reference-type event arguments the delegate passes.
        /// </summary>
        private static readonly MethodInfo OnEventMethod = typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);

        private View _view;
        private EventInfo _event;
        private Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            // A behavior does not inherit its view's binding context, so Command and
            // CommandParameter bindings would find no source without this copy and the change
            // handler below.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnViewBindingContextChanged;
            Subscribe();
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Done while _view is still set, since removing the handler needs the view it was
            // added to.
            Unsubscribe();
            bindable.BindingContextChanged -= OnViewBindingContextChanged;
            BindingContext = null;
            _view = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _view.BindingContext;
        }

        private void Subscribe()
        {
            Unsubscribe();
            if (_view == null || string.IsNullOrEmpty(EventName))
            {
                return;
            }

            // An unknown name throws here, either when the behavior is attached or when EventName
            // is set on an attached behavior.
            _event = _view.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: {_view.GetType().Name} has no event named '{EventName}'.");
            // The delegate is kept so that Unsubscribe removes this exact instance.
            _handler = OnEventMethod.CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(_view, _handler);
        }

        private void Unsubscribe()
        {
            if (_event != null)
            {
                _event.RemoveEventHandler(_view, _handler);
            }
            _event = null;
            _handler = null;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            var command = Command;
            if (command == null)
            {
                return;
            }

            // When CanExecute refuses the parameter, the event is ignored without any message.
            var parameter = CommandParameter ?? eventArgs;
            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
