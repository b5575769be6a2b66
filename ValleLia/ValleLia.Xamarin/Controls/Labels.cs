using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// A label with an icon (a glyph of an icon font) before its text. Nothing is drawn here: the text stays in
    /// Text and the glyph in Icon.
    /// </summary>
    public class IconLabel : Label
    {
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconLabel), null);
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconLabel), Color.Default);
        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(IconLabel), null);

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public string IconFontFamily
        {
            get => (string)GetValue(IconFontFamilyProperty);
            set => SetValue(IconFontFamilyProperty, value);
        }
    }

    /// <summary>
    /// A label whose text is followed by the spans written as its content (e.g. a red star after a field's name).
    /// </summary>
    [ContentProperty("Spans")]
    public class RichLabel : Label
    {
        private readonly Span _textSpan = new Span();
        private readonly ObservableCollection<Span> _spans = new ObservableCollection<Span>();

        public RichLabel()
        {
            _spans.CollectionChanged += (sender, e) => UpdateFormattedText();
            UpdateFormattedText();
        }

        public IList<Span> Spans => _spans;

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TextProperty.PropertyName)
            {
                _textSpan.Text = Text;
            }
        }

        private void UpdateFormattedText()
        {
            var formatted = new FormattedString();
            formatted.Spans.Add(_textSpan);
            foreach (var span in _spans)
            {
                formatted.Spans.Add(span);
            }
            FormattedText = formatted;
        }
    }

    /// <summary>
    /// A small coloured tag showing a short text (its BackgroundColor, Text and FontSize are a label's).
    /// </summary>
    public class Tag : Label
    {
    }

    /// <summary>
    /// A button shown as a link: a tap runs its Command with its CommandParameter.
    /// </summary>
    public class LinkButton : Button
    {
    }
}
