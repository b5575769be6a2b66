/*
 * A horizontal quantity control built in code: the constructor adds a '-' button, the entry and a
 * '+' button, and every typed or stepped change goes through ChangeValue. ChangeValue clamps to
 * Range, writes Value and runs Command with the new number; Value's callback then writes the
 * number back into the entry, keeping Value and the text in step.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A quantity: a '-' button, an entry and a '+' button. The user's change (a button, or a number typed in
    /// the entry) is kept within <see cref="Range"/>, sets <see cref="Value"/> and runs <see cref="Command"/>.
    /// </summary>
    public class EntryStepper : StackLayout
    {
        /// <summary>
        /// Two-way, so a bound view model gets the clamped quantity; the callback also refreshes
        /// the text when Value is set from code, which does not run Command.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(int), typeof(EntryStepper), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((EntryStepper)b)._entry.Text = ((int)n).ToString(CultureInfo.InvariantCulture));
        public static readonly BindableProperty RangeProperty = BindableProperty.Create(nameof(Range), typeof(DoubleRange), typeof(EntryStepper), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EntryStepper), null);
        public static readonly BindableProperty IncrementProperty = BindableProperty.Create(nameof(Increment), typeof(double), typeof(EntryStepper), 1d);

        private readonly Entry _entry = new Entry { Text = "0", Keyboard = Keyboard.Numeric, WidthRequest = 50 };

        public EntryStepper()
        {
            Orientation = StackOrientation.Horizontal;
            _entry.Unfocused += (sender, e) => OnEntered();
            _entry.Completed += (sender, e) => OnEntered();
            // Increment is cast to int, so a fractional step is truncated: 1.9 steps by 1.
            Children.Add(new Button { Text = "-", Command = new Command(() => ChangeValue(Value - (int)Increment)) });
            Children.Add(_entry);
            Children.Add(new Button { Text = "+", Command = new Command(() => ChangeValue(Value + (int)Increment)) });
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public DoubleRange Range
        {
            get => (DoubleRange)GetValue(RangeProperty);
            set => SetValue(RangeProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public double Increment
        {
            get => (double)GetValue(IncrementProperty);
            set => SetValue(IncrementProperty, value);
        }

        /// <summary>
        /// Gets or sets whether the entry takes the focus on the keyboard's tab key.
        /// </summary>
        public bool IsTabStop { get; set; } = true;

        private void OnEntered()
        {
            // Invariant culture with NumberStyles.Integer: "12" gives 12, while "1.5" or an empty
            // entry fails and the last Value is written back.
            if (int.TryParse(_entry.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
            {
                ChangeValue(value);
            }
            else
            {
                _entry.Text = Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ChangeValue(int value)
        {
            if (Range != null)
            {
                value = (int)Math.Max(Range.Minimum, Math.Min(Range.Maximum, value));
            }
            // Reached when the clamped number equals Value, e.g. typing 150 with Range maximum 99
            // while Value is already 99: no property change fires, so the text is reset by hand
            // from 150 to 99 and Command is not run.
            if (value == Value)
            {
                _entry.Text = Value.ToString(CultureInfo.InvariantCulture);
                return;
            }

            Value = value;
            // CanExecute and Execute both get the new int; when CanExecute is false, Value has
            // still changed.
            if (Command?.CanExecute(value) == true)
            {
                Command.Execute(value);
            }
        }
    }
}
