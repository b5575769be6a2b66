// Headless stand-in for Xamarin.Forms, written from the app's uses: bindable objects and properties.
// A property's value is the top of its layers: inherited binding context / implicit style, style,
// style triggers, local value (SetValue, SetBinding, SetDynamicResource), then triggers and visual states.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public enum BindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneWayToSource,
        OneTime
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);

        BindableProperty(string propertyName, Type returnType, Type declaringType, object defaultValue, BindingMode defaultBindingMode,
            ValidateValueDelegate validateValue, BindingPropertyChangedDelegate propertyChanged, BindingPropertyChangingDelegate propertyChanging,
            CoerceValueDelegate coerceValue, CreateDefaultValueDelegate defaultValueCreator, bool isAttached)
        {
            PropertyName = propertyName ?? throw new ArgumentNullException(nameof(propertyName));
            ReturnType = returnType ?? throw new ArgumentNullException(nameof(returnType));
            DeclaringType = declaringType ?? throw new ArgumentNullException(nameof(declaringType));
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
                defaultValue = Activator.CreateInstance(returnType);
            else if (defaultValue != null && !returnType.IsInstanceOfType(defaultValue) && TypeConversion.TryConvert(defaultValue, returnType, out var converted))
                defaultValue = converted;
            DefaultValue = defaultValue;
            DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode;
            ValidateValue = validateValue;
            PropertyChanged = propertyChanged;
            PropertyChanging = propertyChanging;
            CoerceValue = coerceValue;
            DefaultValueCreator = defaultValueCreator;
            IsAttached = isAttached;
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
        public Type DeclaringType { get; }
        public object DefaultValue { get; }
        public BindingMode DefaultBindingMode { get; }
        /// <summary>
        /// This stub has no read-only properties: IsReadOnly is always false and there is no
        /// CreateReadOnly or BindablePropertyKey, so SetValue never refuses a property.
        /// Xamarin.Forms, by contrast, marks properties made with CreateReadOnly as read-only and
        /// throws when one is set without its key.
        /// </summary>
        public bool IsReadOnly => false;
        internal bool IsAttached { get; }
        internal ValidateValueDelegate ValidateValue { get; }
        internal BindingPropertyChangedDelegate PropertyChanged { get; }
        internal BindingPropertyChangingDelegate PropertyChanging { get; }
        internal CoerceValueDelegate CoerceValue { get; }
        internal CreateDefaultValueDelegate DefaultValueCreator { get; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, defaultValueCreator, false);
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, defaultValueCreator, true);
        }

        // Converts, validates and coerces a value for this property; throws as Xamarin.Forms does when it cannot.
        internal object Prepare(BindableObject bindable, object value)
        {
            if (!TypeConversion.TryConvert(value, ReturnType, out var converted))
                throw new ArgumentException($"Value '{value}' is an invalid value for {PropertyName}", nameof(value));
            if (ValidateValue != null && !ValidateValue(bindable, converted))
                throw new ArgumentException($"Value '{value}' is an invalid value for {PropertyName}", nameof(value));
            return CoerceValue != null ? CoerceValue(bindable, converted) : converted;
        }

        public override string ToString() => DeclaringType.Name + "." + PropertyName;
    }

    public abstract class BindableObject : INotifyPropertyChanged, INotifyPropertyChanging
    {
        internal const int LayerInherited = 10;
        internal const int LayerImplicitStyle = 10;
        internal const int LayerStyle = 20;
        internal const int LayerLocal = 30;
        internal const int LayerTrigger = 40;
        internal static readonly object InheritedOwner = new object();

        internal sealed class Entry
        {
            public int Layer;
            public object Owner;
            public object Value;
            public bool HasValue;
            public BindingExpression Binding;
            public string DynamicKey;
        }

        sealed class Slot
        {
            public BindableProperty Property;
            public object Default;
            public object Value;
            public readonly List<Entry> Entries = new List<Entry>();
        }

        readonly Dictionary<BindableProperty, Slot> _slots = new Dictionary<BindableProperty, Slot>();

        public static readonly BindableProperty BindingContextProperty =
            BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject), null);

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => GetValue(BindingContextProperty);
            set => SetValue(BindingContextProperty, value);
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            var slot = GetSlot(property, property.DefaultValueCreator != null);
            return slot == null ? property.DefaultValue : slot.Value;
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            var entry = GetEntry(property, LayerLocal, null, true);
            entry.DynamicKey = null;
            if (entry.Binding != null && entry.Binding.Mode != BindingMode.TwoWay && entry.Binding.Mode != BindingMode.OneWayToSource)
            {
                entry.Binding.Detach();
                entry.Binding = null;
            }
            entry.Value = property.Prepare(this, value);
            entry.HasValue = true;
            Recompute(property, null);
        }

        public void ClearValue(BindableProperty property)
        {
            var entry = GetEntry(property, LayerLocal, null, false);
            if (entry == null)
                return;
            entry.HasValue = false;
            entry.Value = null;
            entry.DynamicKey = null;
            Recompute(property, null);
        }

        public bool IsSet(BindableProperty property)
        {
            return _slots.TryGetValue(property, out var slot) && slot.Entries.Any(e => e.HasValue && e.Owner != InheritedOwner);
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null)
                throw new ArgumentNullException(nameof(targetProperty));
            if (binding == null)
                throw new ArgumentNullException(nameof(binding));
            SetBindingAt(targetProperty, binding, LayerLocal, null);
        }

        public void RemoveBinding(BindableProperty property)
        {
            var entry = GetEntry(property, LayerLocal, null, false);
            if (entry?.Binding == null)
                return;
            entry.Binding.Detach();
            entry.Binding = null;
        }

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            bindable.SetValueAt(BindingContextProperty, value, LayerInherited, InheritedOwner);
            // A binding on BindingContext itself reads the inherited context.
            GetEntryStatic(bindable, BindingContextProperty, LayerLocal)?.Binding?.OnContextChanged();
        }

        static Entry GetEntryStatic(BindableObject bindable, BindableProperty property, int layer) => bindable.GetEntry(property, layer, null, false);

        protected virtual void OnBindingContextChanged()
        {
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        // The object a binding without Source reads: the inherited context for BindingContext itself.
        internal object GetBindingSource(BindableProperty property)
        {
            if (property != BindingContextProperty)
                return BindingContext;
            var inherited = GetEntry(property, LayerInherited, InheritedOwner, false);
            return inherited != null && inherited.HasValue ? inherited.Value : null;
        }

        internal virtual bool TryFindResource(string key, out object value)
        {
            value = null;
            var app = Application.Current;
            return app != null && app.IsResourcesCreated && app.Resources.TryGetValue(key, out value);
        }

        internal void SetValueAt(BindableProperty property, object value, int layer, object owner)
        {
            var entry = GetEntry(property, layer, owner, true);
            DetachEntry(entry);
            entry.Value = property.Prepare(this, value);
            entry.HasValue = true;
            Recompute(property, null);
        }

        internal void SetBindingAt(BindableProperty property, BindingBase binding, int layer, object owner)
        {
            var entry = GetEntry(property, layer, owner, true);
            DetachEntry(entry);
            // Only a Binding is accepted here. Any other BindingBase passed to SetBinding fails
            // this cast with an InvalidCastException, whereas Xamarin.Forms applies other kinds of
            // BindingBase, such as TemplateBinding, through SetBinding.
            entry.Binding = new BindingExpression(this, property, (Binding)binding, entry);
            entry.Binding.Attach();
        }

        internal void SetDynamicAt(BindableProperty property, string key, int layer, object owner)
        {
            var entry = GetEntry(property, layer, owner, true);
            DetachEntry(entry);
            entry.DynamicKey = key;
            ResolveDynamic(property, entry);
        }

        internal void ClearAt(BindableProperty property, int layer, object owner)
        {
            if (!_slots.TryGetValue(property, out var slot))
                return;
            var entry = slot.Entries.FirstOrDefault(e => e.Layer == layer && e.Owner == owner);
            if (entry == null)
                return;
            DetachEntry(entry);
            slot.Entries.Remove(entry);
            Recompute(property, null);
        }

        // Called by a binding expression with a value for its entry; values that do not convert are ignored.
        internal void SetValueFromBinding(BindableProperty property, Entry entry, object value, BindingExpression origin)
        {
            if (!TypeConversion.TryConvert(value, property.ReturnType, out var converted))
                return;
            if (property.ValidateValue != null && !property.ValidateValue(this, converted))
                return;
            entry.Value = property.CoerceValue != null ? property.CoerceValue(this, converted) : converted;
            entry.HasValue = true;
            Recompute(property, origin);
        }

        internal object GetDefaultValue(BindableProperty property) => GetSlot(property, true).Default;

        internal void RefreshDynamicResources()
        {
            foreach (var slot in _slots.Values.ToArray())
                foreach (var entry in slot.Entries.ToArray())
                    if (entry.DynamicKey != null)
                        ResolveDynamic(slot.Property, entry);
        }

        void ResolveDynamic(BindableProperty property, Entry entry)
        {
            if (TryFindResource(entry.DynamicKey, out var value) && TypeConversion.TryConvert(value, property.ReturnType, out var converted))
            {
                entry.Value = converted;
                entry.HasValue = true;
            }
            else
            {
                entry.Value = null;
                entry.HasValue = false;
            }
            Recompute(property, null);
        }

        static void DetachEntry(Entry entry)
        {
            entry.Binding?.Detach();
            entry.Binding = null;
            entry.DynamicKey = null;
        }

        Slot GetSlot(BindableProperty property, bool create)
        {
            if (_slots.TryGetValue(property, out var slot))
                return slot;
            if (!create)
                return null;
            slot = new Slot { Property = property };
            slot.Default = property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue;
            slot.Value = slot.Default;
            _slots[property] = slot;
            return slot;
        }

        Entry GetEntry(BindableProperty property, int layer, object owner, bool create)
        {
            var slot = GetSlot(property, create);
            if (slot == null)
                return null;
            foreach (var entry in slot.Entries)
                if (entry.Layer == layer && entry.Owner == owner)
                    return entry;
            if (!create)
                return null;
            var added = new Entry { Layer = layer, Owner = owner };
            slot.Entries.Add(added);
            return added;
        }

        void Recompute(BindableProperty property, BindingExpression origin)
        {
            var slot = GetSlot(property, true);
            Entry best = null;
            foreach (var entry in slot.Entries)
                if (entry.HasValue && (best == null || entry.Layer >= best.Layer))
                    best = entry;
            var oldValue = slot.Value;
            var newValue = best != null ? best.Value : slot.Default;
            bool same = property == BindingContextProperty ? ReferenceEquals(oldValue, newValue) : Equals(oldValue, newValue);
            if (same)
                return;
            property.PropertyChanging?.Invoke(this, oldValue, newValue);
            OnPropertyChanging(property.PropertyName);
            slot.Value = newValue;
            if (property == BindingContextProperty)
            {
                foreach (var other in _slots.Values.ToArray())
                    if (other.Property != BindingContextProperty)
                        foreach (var entry in other.Entries.ToArray())
                            entry.Binding?.OnContextChanged();
                OnBindingContextChanged();
            }
            // TwoWay bindings push the new value to their source before the callbacks and events run.
            foreach (var entry in slot.Entries.ToArray())
                if (entry.Binding != null && entry.Binding != origin)
                    entry.Binding.OnTargetChanged();
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, oldValue, newValue);
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
        {
            self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));
        }
    }
}
