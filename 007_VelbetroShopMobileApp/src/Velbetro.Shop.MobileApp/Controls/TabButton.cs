using System.Windows.Input;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A tab of a page's row of tabs: its icon (a glyph of the icon font), its title and, when above zero, a badge
    /// with a count. <see cref="IsCurrent"/> marks the tab shown. Shown as "Title" with the badge's count beside it.
    /// </summary>
    public class TabButton : ContentView
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TabButton), null);
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(TabButton), null);
        public static readonly BindableProperty BadgeProperty = BindableProperty.Create(nameof(Badge), typeof(int), typeof(TabButton), 0,
            propertyChanged: (b, o, n) => ((TabButton)b).ShowBadge());
        public static readonly BindableProperty IsCurrentProperty = BindableProperty.Create(nameof(IsCurrent), typeof(bool), typeof(TabButton), false);
        public static readonly BindableProperty ValueFontSizeProperty = BindableProperty.Create(nameof(ValueFontSize), typeof(double), typeof(TabButton), 14d);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TabButton), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TabButton), null);

        private readonly Label _badge = new Label { IsVisible = false };

        public TabButton()
        {
            Content = _badge;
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

        public double ValueFontSize
        {
            get => (double)GetValue(ValueFontSizeProperty);
            set => SetValue(ValueFontSizeProperty, value);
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

        private void ShowBadge()
        {
            _badge.Text = Badge.ToString();
            _badge.IsVisible = Badge > 0;
        }
    }
}
