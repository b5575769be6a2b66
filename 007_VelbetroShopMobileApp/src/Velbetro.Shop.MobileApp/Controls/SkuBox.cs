/*
 * Keeps one label in step with two bindable properties, Text and Checked, which both re-render
 * through UpdateLabel. A tap flips Checked, and through the two-way binding that flip reaches the
 * source. The command then receives the new state.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A SKU to pick, shown as a box with its name: a tap turns <see cref="Checked"/> over (a checked box stays
    /// checked unless <see cref="CanUncheck"/>) and runs <see cref="CheckChangedCmd"/>.
    /// </summary>
    public class SkuBox : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SkuBox), null,
            propertyChanged: (b, o, n) => ((SkuBox)b).UpdateLabel());
        /// <summary>
        /// TwoWay by default, so a flip made by a tap flows back to the bound source without the
        /// binding asking for it.
        /// </summary>
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool), typeof(SkuBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SkuBox)b).UpdateLabel());
        public static readonly BindableProperty CheckChangedCmdProperty = BindableProperty.Create(nameof(CheckChangedCmd), typeof(ICommand), typeof(SkuBox), null);

        private readonly Label _label = new Label();

        public SkuBox()
        {
            Content = _label;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                // With CanUncheck false, a tap on a checked box is ignored entirely: Checked stays
                // true and the command does not run.
                if (Checked && !CanUncheck)
                {
                    return;
                }
                Checked = !Checked;
                // Runs after the flip, so the parameter is the new state; e.g. tapping an
                // unchecked box passes true.
                CheckChangedCmd?.Execute(Checked);
            };
            GestureRecognizers.Add(tap);
            // Called once here because the handlers fire only on change, and a box whose
            // properties are never set would otherwise show no mark.
            UpdateLabel();
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public ICommand CheckChangedCmd
        {
            get => (ICommand)GetValue(CheckChangedCmdProperty);
            set => SetValue(CheckChangedCmdProperty, value);
        }

        /// <summary>
        /// A plain property, not bindable, so it can be assigned but not bound.
        /// </summary>
        public bool CanUncheck { get; set; } = true;

        private void UpdateLabel()
        {
            _label.Text = (Checked ? "☑ " : "☐ ") + Text;
        }
    }
}
