using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A check box: a tap turns <see cref="Checked"/> over, then raises <see cref="CheckChanged"/> and runs
    /// <see cref="ChangedCommand"/>. Setting Checked from code or a binding does neither. Shown as ☑ or ☐, in
    /// <see cref="TextColor"/> within a border of <see cref="BorderColor"/>.
    /// </summary>
    public class CheckBox : ContentView
    {
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CheckBox)b)._mark.Text = (bool)n ? "☑" : "☐");
        public static readonly BindableProperty ChangedCommandProperty = BindableProperty.Create(nameof(ChangedCommand), typeof(ICommand), typeof(CheckBox), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CheckBox), null);

        private readonly Label _mark = new Label { Text = "☐" };

        public CheckBox()
        {
            Content = _mark;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                Checked = !Checked;
                CheckChanged?.Invoke(this, EventArgs.Empty);
                if (ChangedCommand?.CanExecute(Checked) == true)
                {
                    ChangedCommand.Execute(Checked);
                }
            };
            GestureRecognizers.Add(tap);
        }

        public event EventHandler CheckChanged;

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public bool IsChecked
        {
            get => Checked;
            set => Checked = value;
        }

        public Color BorderColor { get; set; }

        public Color TextColor
        {
            get => _mark.TextColor;
            set => _mark.TextColor = value;
        }

        public ICommand ChangedCommand
        {
            get => (ICommand)GetValue(ChangedCommandProperty);
            set => SetValue(ChangedCommandProperty, value);
        }

        /// <summary>
        /// Gets or sets what the check box stands for (e.g. the id of the row it is on), for its handlers.
        /// </summary>
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
    }
}
