// Headless stand-in for Xamarin.Forms, written from the app's uses: bindings, converters and value conversion.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        internal BindingBase()
        {
        }

        /// <summary>
        /// The setters of Mode, StringFormat, TargetNullValue and FallbackValue accept changes at
        /// any time in this stub, while Xamarin.Forms throws InvalidOperationException when they
        /// are changed after the binding has been applied.
        /// </summary>
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object TargetNullValue { get; set; }
        public object FallbackValue { get; set; }
    }

    public sealed class Binding : BindingBase
    {
        public Binding()
        {
        }

        /// <summary>
        /// This constructor accepts a null or blank path. PathPart.Parse turns it into no parts, so
        /// the binding yields its source object itself. The Xamarin.Forms constructor throws
        /// ArgumentNullException for a null path and ArgumentException for an empty or whitespace
        /// one.
        /// </summary>
        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }
        public string UpdateSourceEventName { get; set; }

        // Source value → target value: converter, then TargetNullValue, then StringFormat.
        internal object ToTarget(object value, Type targetType)
        {
            if (Converter != null)
                value = Converter.Convert(value, targetType, ConverterParameter, CultureInfo.CurrentUICulture);
            if (value == null && TargetNullValue != null)
                value = TargetNullValue;
            if (StringFormat != null)
                value = string.Format(StringFormat, value);
            return value;
        }

        // Evaluates the binding once against an object, without tracking (Picker.ItemDisplayBinding).
        internal object Evaluate(object source)
        {
            var current = Source ?? source;
            foreach (var part in PathPart.Parse(Path))
                if (current == null || !part.TryGet(current, out current))
                    return FallbackValue;
            return ToTarget(current, typeof(object));
        }
    }

    // One step of a binding path: a property name or an indexer argument.
    internal sealed class PathPart
    {
        static readonly ConcurrentDictionary<(Type, string), PropertyInfo> s_properties = new ConcurrentDictionary<(Type, string), PropertyInfo>();
        static readonly ConcurrentDictionary<string, PathPart[]> s_paths = new ConcurrentDictionary<string, PathPart[]>();

        public string Name;
        public string Index;
        public bool IsIndexer => Index != null;

        public static PathPart[] Parse(string path)
        {
            path = path?.Trim() ?? "";
            return s_paths.GetOrAdd(path, p =>
            {
                var parts = new System.Collections.Generic.List<PathPart>();
                foreach (var raw in p.Split('.'))
                {
                    var s = raw.Trim();
                    if (s.Length == 0)
                        continue;
                    int bracket = s.IndexOf('[');
                    if (bracket < 0)
                    {
                        parts.Add(new PathPart { Name = s });
                        continue;
                    }
                    if (bracket > 0)
                        parts.Add(new PathPart { Name = s.Substring(0, bracket) });
                    foreach (var index in s.Substring(bracket).Split(new[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries))
                        parts.Add(new PathPart { Name = "Item", Index = index.Trim() });
                }
                return parts.ToArray();
            });
        }

        public bool Matches(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                return true;
            return IsIndexer ? propertyName == "Item[]" || propertyName == "Item" || propertyName == "Item[" + Index + "]" : propertyName == Name;
        }

        public bool TryGet(object target, out object value)
        {
            value = null;
            try
            {
                if (!IsIndexer)
                {
                    var property = FindProperty(target.GetType(), Name);
                    if (property == null || !property.CanRead)
                        return false;
                    value = property.GetValue(target);
                    return true;
                }
                if (target is IList list && int.TryParse(Index, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                {
                    if (i < 0 || i >= list.Count)
                        return false;
                    value = list[i];
                    return true;
                }
                var indexer = FindIndexer(target.GetType());
                if (indexer == null || !TypeConversion.TryConvert(Index, indexer.GetIndexParameters()[0].ParameterType, out var key))
                    return false;
                value = indexer.GetValue(target, new[] { key });
                return true;
            }
            catch (TargetInvocationException)
            {
                return false;
            }
        }

        public Type GetValueType(object target)
        {
            if (!IsIndexer)
                return FindProperty(target.GetType(), Name)?.PropertyType;
            return FindIndexer(target.GetType())?.PropertyType ?? typeof(object);
        }

        public bool TrySet(object target, object value)
        {
            if (!IsIndexer)
            {
                var property = FindProperty(target.GetType(), Name);
                if (property == null || !property.CanWrite || property.SetMethod == null || !property.SetMethod.IsPublic)
                    return false;
                if (!TypeConversion.TryConvert(value, property.PropertyType, out var converted))
                    return false;
                property.SetValue(target, converted);
                return true;
            }
            var indexer = FindIndexer(target.GetType());
            if (indexer == null || !indexer.CanWrite)
                return false;
            var keyType = indexer.GetIndexParameters()[0].ParameterType;
            if (!TypeConversion.TryConvert(Index, keyType, out var key) || !TypeConversion.TryConvert(value, indexer.PropertyType, out var v))
                return false;
            indexer.SetValue(target, v, new[] { key });
            return true;
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            return s_properties.GetOrAdd((type, name), k =>
            {
                for (var t = k.Item1; t != null; t = t.BaseType)
                {
                    var p = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == k.Item2 && x.GetIndexParameters().Length == 0);
                    if (p != null)
                        return p;
                }
                // Interface-typed members (explicit implementations are not visible to bindings).
                return k.Item1.GetInterfaces().Select(i => i.GetProperty(k.Item2)).FirstOrDefault(x => x != null);
            });
        }

        static PropertyInfo FindIndexer(Type type)
        {
            return s_properties.GetOrAdd((type, "[]"), k =>
                k.Item1.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.GetIndexParameters().Length == 1));
        }
    }

    // A binding applied to one property of one object: follows INotifyPropertyChanged along the path.
    internal sealed class BindingExpression
    {
        readonly BindableObject _target;
        readonly BindableProperty _property;
        readonly Binding _binding;
        readonly BindableObject.Entry _entry;
        readonly PathPart[] _parts;
        readonly System.Collections.Generic.List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> _subscriptions =
            new System.Collections.Generic.List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        object _leaf;
        bool _applying;
        bool _detached;

        public BindingExpression(BindableObject target, BindableProperty property, Binding binding, BindableObject.Entry entry)
        {
            _target = target;
            _property = property;
            _binding = binding;
            _entry = entry;
            _parts = PathPart.Parse(binding.Path);
            Mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
        }

        public BindingMode Mode { get; }

        public void Attach()
        {
            if (Mode == BindingMode.OneWayToSource)
            {
                Resolve(false, out _);
                OnTargetChanged();
            }
            else
                Apply();
        }

        public void Detach()
        {
            _detached = true;
            Unsubscribe();
        }

        public void OnContextChanged()
        {
            if (_binding.Source == null && !_detached)
                Attach();
        }

        void Apply()
        {
            if (_detached)
                return;
            bool resolved = Resolve(Mode == BindingMode.OneWay || Mode == BindingMode.TwoWay, out var value);
            object targetValue = resolved ? _binding.ToTarget(value, _property.ReturnType) : _binding.FallbackValue ?? _target.GetDefaultValue(_property);
            _applying = true;
            try
            {
                _target.SetValueFromBinding(_property, _entry, targetValue, this);
            }
            finally
            {
                _applying = false;
            }
        }

        bool Resolve(bool subscribe, out object value)
        {
            Unsubscribe();
            object current = _binding.Source ?? _target.GetBindingSource(_property);
            _leaf = null;
            value = null;
            for (int i = 0; i < _parts.Length; i++)
            {
                if (current == null)
                    return false;
                var part = _parts[i];
                if (subscribe && current is INotifyPropertyChanged inpc)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (part.Matches(e.PropertyName))
                            OnSourceChanged();
                    };
                    inpc.PropertyChanged += handler;
                    _subscriptions.Add((inpc, handler));
                }
                if (i == _parts.Length - 1)
                    _leaf = current;
                if (!part.TryGet(current, out current))
                    return false;
            }
            value = current;
            return true;
        }

        void OnSourceChanged()
        {
            if (UiLoop.IsInvokeRequired)
                UiLoop.Post(Apply);
            else
                Apply();
        }

        // The target property changed: push it to the source for TwoWay and OneWayToSource bindings.
        public void OnTargetChanged()
        {
            if (_applying || _detached || (Mode != BindingMode.TwoWay && Mode != BindingMode.OneWayToSource))
                return;
            if (Mode == BindingMode.OneWayToSource)
                Resolve(false, out _);
            if (_leaf == null || _parts.Length == 0)
                return;
            var part = _parts[_parts.Length - 1];
            object value = _target.GetValue(_property);
            if (_binding.Converter != null)
                value = _binding.Converter.ConvertBack(value, part.GetValueType(_leaf) ?? typeof(object), _binding.ConverterParameter, CultureInfo.CurrentUICulture);
            part.TrySet(_leaf, value);
        }

        void Unsubscribe()
        {
            foreach (var (source, handler) in _subscriptions)
                source.PropertyChanged -= handler;
            _subscriptions.Clear();
        }
    }
}

namespace Xamarin.Forms.Internals
{
    // Converts values between the types bindings, setters and literals meet (shared with the XAML loader).
    internal static class TypeConversion
    {
        public static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            if (type == null || type == typeof(object))
                return true;
            if (value == null)
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value))
                return true;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return true;
            try
            {
                if (value is string text)
                {
                    if (target.IsEnum)
                    {
                        result = Enum.Parse(target, text.Replace('|', ','), true);
                        return true;
                    }
                    // FontSize-like doubles also take a NamedSize ("Small", "Large"...).
                    if (target == typeof(double) && !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _)
                        && Enum.TryParse(text.Replace("NamedSize.", ""), true, out NamedSize named))
                    {
                        result = Device.GetNamedSize(named, typeof(Label));
                        return true;
                    }
                    var converter = TypeDescriptor.GetConverter(target);
                    if (target != typeof(string) && converter.CanConvertFrom(typeof(string)))
                    {
                        result = converter.ConvertFromInvariantString(text);
                        return result != null || !target.IsValueType;
                    }
                }
                if (target.IsEnum && value is IConvertible)
                {
                    result = Enum.ToObject(target, value);
                    return true;
                }
                if (TryOperator(value, target, out result))
                    return true;
                if (target == typeof(string))
                {
                    result = System.Convert.ToString(value, CultureInfo.InvariantCulture);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    result = System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException
                || ex is NotSupportedException || ex is TargetInvocationException)
            {
            }
            result = null;
            return false;
        }

        static bool TryOperator(object value, Type target, out object result)
        {
            var source = value.GetType();
            foreach (var method in target.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(source.GetMethods(BindingFlags.Public | BindingFlags.Static)))
            {
                if ((method.Name == "op_Implicit" || method.Name == "op_Explicit") && method.ReturnType == target)
                {
                    var parameters = method.GetParameters();
                    if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(source))
                    {
                        result = method.Invoke(null, new[] { value });
                        return true;
                    }
                }
            }
            result = null;
            return false;
        }
    }
}
