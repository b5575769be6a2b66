// Headless stand-in for Xamarin.Forms, written from the app's uses: value types, enums, image sources
// and the type converters for the XAML literals the app writes.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public enum AbsoluteLayoutFlags { None = 0, XProportional = 1, YProportional = 2, WidthProportional = 4, HeightProportional = 8, PositionProportional = 3, SizeProportional = 12, All = -1 }
    public enum Aspect { AspectFit, AspectFill, Fill }
    public enum FlexAlignContent { Stretch, Center, Start, End, SpaceBetween, SpaceAround, SpaceEvenly }
    public enum FlexAlignItems { Stretch, Center, Start, End }
    public enum FlexDirection { Column, ColumnReverse, Row, RowReverse }
    public enum FlexJustify { Start = 1, Center, End, SpaceBetween, SpaceAround, SpaceEvenly }
    public enum FlexWrap { NoWrap, Wrap, Reverse }
    public enum FlowDirection { MatchParent, LeftToRight, RightToLeft }
    [Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
    public enum GridUnitType { Absolute, Star, Auto }
    public enum ItemsLayoutOrientation { Vertical, Horizontal }
    public enum LayoutAlignment { Start, Center, End, Fill }
    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum ListViewCachingStrategy { RetainElement = 0, RecycleElement = 1, RecycleElementAndDataTemplate = 3 }
    public enum ListViewSelectionMode { None, Single }
    public enum NamedSize { Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption }
    public enum ReturnType { Default, Done, Go, Next, Search, Send }
    public enum ScrollBarVisibility { Default, Always, Never }
    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }
    public enum ScrollToPosition { MakeVisible, Start, Center, End }
    public enum SelectionMode { None, Single, Multiple }
    public enum SeparatorVisibility { Default, None }
    public enum SnapPointsAlignment { Start, Center, End }
    public enum SnapPointsType { None, Mandatory, MandatorySingle }
    public enum StackOrientation { Vertical, Horizontal }
    public enum TableIntent { Menu, Settings, Form, Data }
    public enum TargetIdiom { Unsupported, Phone, Tablet, Desktop, TV, Watch }
    public enum TextAlignment { Start, Center, End }
    [Flags] public enum TextDecorations { None = 0, Underline = 1, Strikethrough = 2 }
    public enum ToolbarItemOrder { Default, Primary, Secondary }
    public enum WebNavigationEvent { Back = 1, Forward, NewPage, Refresh }
    public enum WebNavigationResult { Success = 1, Cancel, Timeout, Failure }

    // Shared plumbing of the string type converters below.
    static class Literal
    {
        public static string[] Split(object value) => ((string)value ?? "").Split(',').Select(s => s.Trim()).ToArray();
        public static double Number(string text) => double.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
        public static InvalidOperationException Error(object value, Type type) => new InvalidOperationException($"Cannot convert \"{value}\" into {type}");
    }

    [TypeConverter(typeof(ColorTypeConverter))]
    public readonly struct Color : IEquatable<Color>
    {
        readonly bool _isDefault;

        public Color(double r, double g, double b, double a)
        {
            R = Clamp(r);
            G = Clamp(g);
            B = Clamp(b);
            A = Clamp(a);
            _isDefault = false;
        }

        public Color(double r, double g, double b) : this(r, g, b, 1)
        {
        }

        public Color(double value) : this(value, value, value, 1)
        {
        }

        Color(bool isDefault)
        {
            R = G = B = A = -1;
            _isDefault = isDefault;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault => _isDefault;

        public static Color Default => new Color(true);

        public static Color FromRgba(double r, double g, double b, double a) => new Color(r, g, b, a);
        public static Color FromRgb(double r, double g, double b) => new Color(r, g, b, 1);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);
        public static Color FromUint(uint argb) => FromRgba((int)((argb >> 16) & 0xff), (int)((argb >> 8) & 0xff), (int)(argb & 0xff), (int)(argb >> 24));

        // #RGB, #ARGB, #RRGGBB, #AARRGGBB (the '#' is optional); anything else is Color.Default.
        public static Color FromHex(string hex)
        {
            var h = hex?.Trim().TrimStart('#');
            if (string.IsNullOrEmpty(h) || !uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return Default;
            switch (h.Length)
            {
                case 3:
                    return FromRgb((int)((v >> 8) & 0xf) * 17, (int)((v >> 4) & 0xf) * 17, (int)(v & 0xf) * 17);
                case 4:
                    return FromRgba((int)((v >> 8) & 0xf) * 17, (int)((v >> 4) & 0xf) * 17, (int)(v & 0xf) * 17, (int)(v >> 12) * 17);
                case 6:
                    return FromUint(0xff000000 | v);
                case 8:
                    return FromUint(v);
                default:
                    return Default;
            }
        }

        public Color MultiplyAlpha(double alpha) => new Color(R, G, B, A * alpha);

        public string ToHex() => IsDefault ? "Default" : $"#{(int)Math.Round(A * 255):X2}{(int)Math.Round(R * 255):X2}{(int)Math.Round(G * 255):X2}{(int)Math.Round(B * 255):X2}";

        public static implicit operator System.Drawing.Color(Color color) => color.IsDefault
            ? System.Drawing.Color.Empty
            : System.Drawing.Color.FromArgb((int)Math.Round(color.A * 255), (int)Math.Round(color.R * 255), (int)Math.Round(color.G * 255), (int)Math.Round(color.B * 255));

        public static implicit operator Color(System.Drawing.Color color) => color.IsEmpty ? Default : FromRgba(color.R, color.G, color.B, color.A);

        public static bool operator ==(Color left, Color right) => left.Equals(right);
        public static bool operator !=(Color left, Color right) => !left.Equals(right);
        public bool Equals(Color other) => _isDefault == other._isDefault && R == other.R && G == other.G && B == other.B && A == other.A;
        public override bool Equals(object obj) => obj is Color other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(_isDefault, R, G, B, A);
        public override string ToString() => ToHex();

        static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;

        public static readonly Color Transparent = FromRgba(0, 0, 0, 0);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Blue = FromRgb(0, 0, 255);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color LightGray = FromRgb(211, 211, 211);
        public static readonly Color DarkGray = FromRgb(169, 169, 169);
        public static readonly Color Orange = FromRgb(255, 165, 0);
        public static readonly Color OrangeRed = FromRgb(255, 69, 0);
        public static readonly Color Purple = FromRgb(128, 0, 128);
        public static readonly Color DeepSkyBlue = FromRgb(0, 191, 255);
        public static readonly Color LimeGreen = FromRgb(50, 205, 50);
        public static readonly Color Yellow = FromRgb(255, 255, 0);
        /// <summary>
        /// These are the only named colors defined in this stub, and the converter resolves any
        /// other name through System.Drawing known colors; Xamarin.Forms defines the full set of
        /// web color names as fields of Color itself.
        /// </summary>
        public static readonly Color Silver = FromRgb(192, 192, 192);
    }

    // "#hex", a named color ("Red", "Color.Red") or "Default".
    public class ColorTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim();
            if (string.IsNullOrEmpty(text))
                return Color.Default;
            if (text.StartsWith("#"))
                return Color.FromHex(text);
            if (text.StartsWith("Color."))
                text = text.Substring(6);
            if (string.Equals(text, "Default", StringComparison.OrdinalIgnoreCase))
                return Color.Default;
            var field = typeof(Color).GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field != null)
                return field.GetValue(null);
            var named = System.Drawing.Color.FromName(text);
            if (named.IsKnownColor)
                return (Color)named;
            throw Literal.Error(value, typeof(Color));
        }
    }

    [TypeConverter(typeof(ThicknessTypeConverter))]
    public readonly struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;

        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
        public static bool operator ==(Thickness left, Thickness right) => left.Equals(right);
        public static bool operator !=(Thickness left, Thickness right) => !left.Equals(right);
        public bool Equals(Thickness other) => Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;
        public override bool Equals(object obj) => obj is Thickness other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
        public override string ToString() => FormattableString.Invariant($"{Left},{Top},{Right},{Bottom}");
    }

    // "n", "h,v" or "l,t,r,b".
    public class ThicknessTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var parts = Literal.Split(value);
            switch (parts.Length)
            {
                case 1:
                    return new Thickness(Literal.Number(parts[0]));
                case 2:
                    return new Thickness(Literal.Number(parts[0]), Literal.Number(parts[1]));
                case 4:
                    return new Thickness(Literal.Number(parts[0]), Literal.Number(parts[1]), Literal.Number(parts[2]), Literal.Number(parts[3]));
                default:
                    throw Literal.Error(value, typeof(Thickness));
            }
        }
    }

    [TypeConverter(typeof(GridLengthTypeConverter))]
    public readonly struct GridLength : IEquatable<GridLength>
    {
        public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);
        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);

        public GridLength(double value) : this(value, GridUnitType.Absolute)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            if (value < 0 || double.IsNaN(value))
                throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;

        public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);
        public bool Equals(GridLength other) => Value == other.Value && GridUnitType == other.GridUnitType;
        public override bool Equals(object obj) => obj is GridLength other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Value, GridUnitType);
        public override string ToString() => FormattableString.Invariant($"{Value}.{GridUnitType}");
    }

    // "Auto", "*", "2*", ".25*" or a number.
    public class GridLengthTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim() ?? "";
            if (string.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase))
                return GridLength.Auto;
            if (text == "*")
                return GridLength.Star;
            if (text.EndsWith("*"))
                return new GridLength(Literal.Number(text.TrimEnd('*')), GridUnitType.Star);
            return new GridLength(Literal.Number(text));
        }
    }

    [TypeConverter(typeof(LayoutOptionsConverter))]
    public readonly struct LayoutOptions : IEquatable<LayoutOptions>
    {
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; }
        public bool Expands { get; }

        public bool Equals(LayoutOptions other) => Alignment == other.Alignment && Expands == other.Expands;
        public override bool Equals(object obj) => obj is LayoutOptions other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Alignment, Expands);
        public override string ToString() => Alignment + (Expands ? "AndExpand" : "");
    }

    // "Start", "CenterAndExpand", "LayoutOptions.End"...
    public class LayoutOptionsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim() ?? "";
            if (text.StartsWith("LayoutOptions."))
                text = text.Substring(14);
            var field = typeof(LayoutOptions).GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return field != null ? field.GetValue(null) : throw Literal.Error(value, typeof(LayoutOptions));
        }
    }

    [TypeConverter(typeof(RectangleTypeConverter))]
    public readonly struct Rectangle : IEquatable<Rectangle>
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
        public double Bottom => Y + Height;

        public static bool operator ==(Rectangle left, Rectangle right) => left.Equals(right);
        public static bool operator !=(Rectangle left, Rectangle right) => !left.Equals(right);
        public bool Equals(Rectangle other) => X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => obj is Rectangle other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);
        public override string ToString() => FormattableString.Invariant($"{{X={X} Y={Y} Width={Width} Height={Height}}}");
    }

    // "x, y, width, height" (width/height may be "AutoSize") or "x, y".
    public class RectangleTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var parts = Literal.Split(value);
            // This converter accepts two-part values and AutoSize widths and heights, as
            // Xamarin.Forms does for AbsoluteLayout bounds; the real Rectangle converter takes
            // only four numbers. A bad number fails in double.Parse with a FormatException rather
            // than the converter's InvalidOperationException.
            double Size(int i) => i < parts.Length && !string.Equals(parts[i], "AutoSize", StringComparison.OrdinalIgnoreCase) ? Literal.Number(parts[i]) : AbsoluteLayout.AutoSize;
            if (parts.Length != 2 && parts.Length != 4)
                throw Literal.Error(value, typeof(Rectangle));
            return new Rectangle(Literal.Number(parts[0]), Literal.Number(parts[1]), Size(2), Size(3));
        }
    }

    [TypeConverter(typeof(FontTypeConverter))]
    public readonly struct Font : IEquatable<Font>
    {
        Font(string family, double size, NamedSize namedSize, FontAttributes attributes)
        {
            FontFamily = family;
            FontSize = size;
            NamedSize = namedSize;
            FontAttributes = attributes;
        }

        public string FontFamily { get; }
        public double FontSize { get; }
        public NamedSize NamedSize { get; }
        public FontAttributes FontAttributes { get; }
        public bool UseNamedSize => FontSize <= 0;
        public bool IsDefault => FontFamily == null && FontSize == 0 && NamedSize == NamedSize.Default && FontAttributes == FontAttributes.None;

        public static Font Default => default;
        public static Font SystemFontOfSize(double size, FontAttributes attributes = FontAttributes.None) => new Font(null, size, NamedSize.Default, attributes);
        public static Font SystemFontOfSize(NamedSize size, FontAttributes attributes = FontAttributes.None) => new Font(null, 0, size, attributes);
        public static Font OfSize(string name, double size) => new Font(name, size, NamedSize.Default, FontAttributes.None);
        public static Font OfSize(string name, NamedSize size) => new Font(name, 0, size, FontAttributes.None);
        public Font WithAttributes(FontAttributes attributes) => new Font(FontFamily, FontSize, NamedSize, attributes);
        public Font WithSize(double size) => new Font(FontFamily, size, NamedSize.Default, FontAttributes);

        public bool Equals(Font other) => FontFamily == other.FontFamily && FontSize == other.FontSize && NamedSize == other.NamedSize && FontAttributes == other.FontAttributes;
        public override bool Equals(object obj) => obj is Font other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(FontFamily, FontSize, NamedSize, FontAttributes);
    }

    // Comma-separated parts: "Bold", "Italic", a named size or number, anything else a family ("Bold, Large").
    public class FontTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string family = null;
            double size = 0;
            var named = NamedSize.Default;
            var attributes = FontAttributes.None;
            foreach (var part in Literal.Split(value).Where(p => p.Length > 0))
            {
                if (Enum.TryParse(part, true, out FontAttributes a))
                    attributes |= a;
                else if (Enum.TryParse(part, true, out NamedSize n))
                    named = n;
                else if (double.TryParse(part, NumberStyles.Number, CultureInfo.InvariantCulture, out double d))
                    size = d;
                else
                    family = part;
            }
            var font = size > 0 ? Font.OfSize(family, size) : Font.OfSize(family, named);
            return font.WithAttributes(attributes);
        }
    }

    // A number or a NamedSize ("Small", "Large"...), for FontSize properties.
    public class FontSizeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim() ?? "";
            if (double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out double size))
                return size;
            if (text.StartsWith("NamedSize."))
                text = text.Substring(10);
            // A named size is always resolved for Label here; Xamarin.Forms resolves it for the
            // type of element whose property is being set, when the XAML context supplies that
            // type.
            if (Enum.TryParse(text, true, out NamedSize named))
                return Device.GetNamedSize(named, typeof(Label));
            throw Literal.Error(value, typeof(double));
        }
    }

    [TypeConverter(typeof(EasingTypeConverter))]
    public class Easing
    {
        readonly Func<double, double> _easingFunc;

        public Easing(Func<double, double> easingFunc)
        {
            _easingFunc = easingFunc ?? throw new ArgumentNullException(nameof(easingFunc));
        }

        public double Ease(double v) => _easingFunc(v);

        public static implicit operator Easing(Func<double, double> func) => new Easing(func);

        /// <summary>
        /// Xamarin.Forms also defines BounceIn, BounceOut, SpringIn and SpringOut. This stub has no
        /// such fields, so the converter below throws for those names.
        /// </summary>
        public static readonly Easing Linear = new Easing(x => x);
        public static readonly Easing SinOut = new Easing(x => Math.Sin(x * Math.PI * 0.5));
        public static readonly Easing SinIn = new Easing(x => 1.0 - Math.Cos(x * Math.PI * 0.5));
        public static readonly Easing SinInOut = new Easing(x => -Math.Cos(Math.PI * x) / 2.0 + 0.5);
        public static readonly Easing CubicIn = new Easing(x => x * x * x);
        public static readonly Easing CubicOut = new Easing(x => Math.Pow(x - 1.0, 3.0) + 1.0);
        public static readonly Easing CubicInOut = new Easing(x => x < 0.5 ? Math.Pow(x * 2.0, 3.0) / 2.0 : (Math.Pow((x - 1) * 2.0, 3.0) + 2.0) / 2.0);
    }

    // The name of a static Easing ("SinIn", "Easing.CubicOut").
    public class EasingTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim() ?? "";
            if (text.StartsWith("Easing."))
                text = text.Substring(7);
            var field = typeof(Easing).GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return field != null ? field.GetValue(null) : throw Literal.Error(value, typeof(Easing));
        }
    }

    [TypeConverter(typeof(KeyboardTypeConverter))]
    public class Keyboard
    {
        readonly string _name;

        Keyboard(string name)
        {
            _name = name;
        }

        /// <summary>
        /// The real Keyboard class also offers a Create factory that takes KeyboardFlags. This stub
        /// provides only these fixed instances, and each one is told apart only by the name that
        /// ToString returns.
        /// </summary>
        public static Keyboard Default { get; } = new Keyboard(nameof(Default));
        public static Keyboard Chat { get; } = new Keyboard(nameof(Chat));
        public static Keyboard Email { get; } = new Keyboard(nameof(Email));
        public static Keyboard Numeric { get; } = new Keyboard(nameof(Numeric));
        public static Keyboard Plain { get; } = new Keyboard(nameof(Plain));
        public static Keyboard Telephone { get; } = new Keyboard(nameof(Telephone));
        public static Keyboard Text { get; } = new Keyboard(nameof(Text));
        public static Keyboard Url { get; } = new Keyboard(nameof(Url));

        public override string ToString() => _name;
    }

    // "Numeric", "Keyboard.Text"...
    public class KeyboardTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim() ?? "";
            if (text.StartsWith("Keyboard."))
                text = text.Substring(9);
            var property = typeof(Keyboard).GetProperty(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return property != null ? property.GetValue(null) : throw Literal.Error(value, typeof(Keyboard));
        }
    }

    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        internal ImageSource()
        {
        }

        public virtual bool IsEmpty => false;

        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
        public static ImageSource FromUri(Uri uri) => uri.IsAbsoluteUri ? new UriImageSource { Uri = uri } : throw new ArgumentException("uri is relative");
        public static ImageSource FromStream(Func<Stream> stream) => new StreamImageSource { Stream = token => Task.Run(stream, token) };

        public static implicit operator ImageSource(string source) =>
            Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? FromUri(uri) : FromFile(source);

        public static implicit operator ImageSource(Uri uri) => uri == null ? null : FromUri(uri);
    }

    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource), null);

        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
        public override bool IsEmpty => string.IsNullOrEmpty(File);
        public override string ToString() => "File: " + File;

        public static implicit operator FileImageSource(string file) => (FileImageSource)FromFile(file);
        public static implicit operator string(FileImageSource file) => file?.File;
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource), null);

        public Uri Uri { get => (Uri)GetValue(UriProperty); set => SetValue(UriProperty, value); }
        public override bool IsEmpty => Uri == null;
        public override string ToString() => "Uri: " + Uri;
    }

    public sealed class StreamImageSource : ImageSource
    {
        public static readonly BindableProperty StreamProperty = BindableProperty.Create(nameof(Stream), typeof(Func<CancellationToken, Task<Stream>>), typeof(StreamImageSource), null);

        public Func<CancellationToken, Task<Stream>> Stream
        {
            get => (Func<CancellationToken, Task<Stream>>)GetValue(StreamProperty);
            set => SetValue(StreamProperty, value);
        }

        public override bool IsEmpty => Stream == null;
        public override string ToString() => "Stream";
    }

    // An http(s) address becomes a UriImageSource, anything else a file name.
    public sealed class ImageSourceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = ((string)value)?.Trim();
            return string.IsNullOrEmpty(text) ? null : (ImageSource)text;
        }
    }
}
