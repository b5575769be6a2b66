/*
 * Renders a tab as one label made of three spans (icon, title, badge), whose texts are written by
 * the change handlers of the bindable properties. IsCurrent sets the weight of the whole label. A
 * tap gesture is attached only once a Command is first set. That gesture reads Command and
 * CommandParameter at tap time, so later changes to either are picked up without registering
 * again.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A tab of a page's tab row: its icon, its title and, when above 0, its badge (a count); the current tab is
    /// bold. A tap runs <see cref="Command"/> (or the tap gesture the page gives it).
    /// </summary>
    public class TabButton : Label
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TabButton), null,
            propertyChanged: (b, o, n) => ((TabButton)b)._title.Text = (string)n);
        /// <summary>
        /// A space is appended so the icon and title do not run together; a null icon still leaves
        /// that single space.
        /// </summary>
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(TabButton), null,
            propertyChanged: (b, o, n) => ((TabButton)b)._icon.Text = n + " ");
        /// <summary>
        /// Zero or a negative count clears the badge span; e.g. 5 shows " (5)" in red after the
        /// title.
        /// </summary>
        public static readonly BindableProperty BadgeProperty = BindableProperty.Create(nameof(Badge), typeof(int), typeof(TabButton), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((TabButton)b)._badge.Text = (int)n > 0 ? $" ({n})" : null);
        /// <summary>
        /// Only the font weight changes; a tap on the current tab still runs its command.
        /// </summary>
        public static readonly BindableProperty IsCurrentProperty = BindableProperty.Create(nameof(IsCurrent), typeof(bool), typeof(TabButton), false,
            propertyChanged: (b, o, n) => ((TabButton)b).FontAttributes = (bool)n ? FontAttributes.Bold : FontAttributes.None);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TabButton), null,
            propertyChanged: (b, o, n) => ((TabButton)b).OnCommandChanged());
        /// <summary>
        /// Passed to both CanExecute and Execute when the tab is tapped.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TabButton), null);

        private readonly Span _icon = new Span();
        private readonly Span _title = new Span();
        private readonly Span _badge = new Span { TextColor = Color.Red };
        /// <summary>
        /// Null until a command is first set; the check in OnCommandChanged keeps this to a single
        /// recognizer for the life of the tab.
        /// </summary>
        private TapGestureRecognizer _tap;

        public TabButton()
        {
            HorizontalTextAlignment = TextAlignment.Center;
            VerticalTextAlignment = TextAlignment.Center;
            FormattedText = new FormattedString { Spans = { _icon, _title, _badge } };
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string IconText
        {
            get => (string)GetValue(IconTextProperty);
            set => SetValue(IconTextProperty, value);
        }

        public int Badge
        {
            get => (int)GetValue(BadgeProperty);
            set => SetValue(BadgeProperty, value);
        }

        public bool IsCurrent
        {
            get => (bool)GetValue(IsCurrentProperty);
            set => SetValue(IsCurrentProperty, value);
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

        // A tab with a command runs it when tapped (without one, the page gives it a tap gesture of its own).
        private void OnCommandChanged()
        {
            // Setting Command back to null after the gesture exists leaves the gesture in place,
            // but the null check inside the handler then makes taps do nothing.
            if (_tap != null || Command == null)
            {
                return;
            }
            _tap = new TapGestureRecognizer();
            _tap.Tapped += (sender, e) =>
            {
                // CanExecute gates the run; when it answers false the tap has no effect.
                if (Command?.CanExecute(CommandParameter) == true)
                {
                    Command.Execute(CommandParameter);
                }
            };
            GestureRecognizers.Add(_tap);
        }

        /// <summary>
        /// Gets or sets the font size of the badge.
        /// </summary>
        public double ValueFontSize
        {
            // Reads and writes the badge span directly rather than a bindable property, so it can
            // be set but not bound, and it raises no change notice.
            get => _badge.FontSize;
            set => _badge.FontSize = value;
        }
    }
}
