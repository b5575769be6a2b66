// Headless stand-in for SegmentedControl.FormsPlugin, written from the app's uses: a row of options of
// which one is selected. Each option carries a tap gesture (so the text screen numbers it and a tap
// selects it); selecting another segment raises ValueChanged, and so does setting up the control (as its renderer
// reports the segment it starts on, once the page is built). Nothing is drawn.
using System;
using Xamarin.Forms;

namespace SegmentedControl.FormsPlugin.Abstractions
{
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(int newValue)
        {
            NewValue = newValue;
        }

        // The index of the selected segment.
        public int NewValue { get; }
    }

    public class SegmentedControlOption : View
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SegmentedControlOption), null);

        public SegmentedControlOption()
        {
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    if (Parent is SegmentedControl control)
                        control.SelectedSegment = control.Children.IndexOf(this);
                })
            });
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    }

    // The options are its Children (its XAML content).
    public class SegmentedControl : Layout<SegmentedControlOption>
    {
        public SegmentedControl()
        {
            Device.BeginInvokeOnMainThread(() => ValueChanged?.Invoke(this, new ValueChangedEventArgs(SelectedSegment)));
        }

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(SegmentedControl), Color.Default);
        public static readonly BindableProperty SelectedTextColorProperty =
            BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedControl), Color.Default);
        public static readonly BindableProperty SelectedSegmentProperty =
            BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0,
                propertyChanged: (b, o, n) => ((SegmentedControl)b).ValueChanged?.Invoke(b, new ValueChangedEventArgs((int)n)));

        public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
        public Color SelectedTextColor { get => (Color)GetValue(SelectedTextColorProperty); set => SetValue(SelectedTextColorProperty, value); }
        public int SelectedSegment { get => (int)GetValue(SelectedSegmentProperty); set => SetValue(SelectedSegmentProperty, value); }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;
    }
}
