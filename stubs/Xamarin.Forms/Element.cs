// Headless stand-in for Xamarin.Forms, written from the app's uses: the element tree, name scopes,
// resources (static and dynamic, up to Application.Current.Resources) and implicit/explicit styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public interface IResourcesProvider
    {
        bool IsResourcesCreated { get; }
        ResourceDictionary Resources { get; set; }
    }

    public abstract class Element : BindableObject
    {
        public static readonly BindableProperty ClassIdProperty = BindableProperty.Create(nameof(ClassId), typeof(string), typeof(Element), null);

        readonly List<Element> _logicalChildren = new List<Element>();
        List<BindableObject> _dependents;
        Element _parent;
        string _styleId;

        public Guid Id { get; } = Guid.NewGuid();

        public string ClassId
        {
            get => (string)GetValue(ClassIdProperty);
            set => SetValue(ClassIdProperty, value);
        }

        public string StyleId
        {
            get => _styleId;
            set
            {
                if (_styleId == value)
                    return;
                OnPropertyChanging();
                _styleId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// AutomationId is a plain auto-property in this stub and can be set again and again.
        /// Xamarin.Forms throws InvalidOperationException when AutomationId is set a second time.
        /// </summary>
        public string AutomationId { get; set; }

        public Element Parent
        {
            get => _parent;
            set
            {
                if (_parent == value)
                    return;
                OnPropertyChanging();
                _parent = value;
                SetInheritedBindingContext(this, value?.BindingContext);
                RefreshResourcesTree();
                OnParentSet();
                OnPropertyChanged();
            }
        }

        // Stand-in: the logical children (content, layout children, list rows, header/footer...), in order.
        public IReadOnlyList<Element> LogicalChildren => _logicalChildren;

        public object FindByName(string name)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                var scope = NameScope.GetNameScope(element);
                if (scope != null)
                    return scope.FindByName(name);
            }
            throw new InvalidOperationException("this element is not in a namescope");
        }

        public void SetDynamicResource(BindableProperty property, string key)
        {
            SetDynamicAt(property, key, LayerLocal, null);
        }

        public void RemoveDynamicResource(BindableProperty property)
        {
            ClearAt(property, LayerLocal, null);
        }

        protected virtual void OnParentSet()
        {
        }

        protected virtual void OnChildAdded(Element child)
        {
        }

        protected virtual void OnChildRemoved(Element child)
        {
        }

        protected override void OnBindingContextChanged()
        {
            var context = BindingContext;
            foreach (var child in _logicalChildren.ToArray())
                SetInheritedBindingContext(child, context);
            if (_dependents != null)
                foreach (var dependent in _dependents.ToArray())
                    SetInheritedBindingContext(dependent, context);
            base.OnBindingContextChanged();
        }

        internal void AddLogicalChild(Element child) => InsertLogicalChild(_logicalChildren.Count, child);

        internal void InsertLogicalChild(int index, Element child)
        {
            if (child == null)
                return;
            if (child._parent != null && child._parent != this)
                child._parent._logicalChildren.Remove(child);
            _logicalChildren.Remove(child);
            _logicalChildren.Insert(Math.Min(index, _logicalChildren.Count), child);
            child.Parent = this;
            OnChildAdded(child);
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null || !_logicalChildren.Remove(child))
                return;
            if (child.Parent == this)
                child.Parent = null;
            OnChildRemoved(child);
        }

        // Replaces the logical children in one go (lists): new ones get this parent, dropped ones lose it.
        internal void SetLogicalChildren(IEnumerable<Element> children)
        {
            var list = children.Where(c => c != null).Distinct().ToList();
            foreach (var old in _logicalChildren.Except(list).ToList())
                RemoveLogicalChild(old);
            _logicalChildren.Clear();
            foreach (var child in list)
            {
                _logicalChildren.Add(child);
                if (child.Parent != this)
                {
                    child.Parent = this;
                    OnChildAdded(child);
                }
            }
        }

        // Objects that follow this element's binding context without being logical children
        // (gesture recognizers, formatted text, toolbar items, web view sources, trigger conditions).
        internal void AddDependent(BindableObject dependent)
        {
            if (dependent == null)
                return;
            (_dependents ??= new List<BindableObject>()).Add(dependent);
            if (dependent is Element element)
                element.Parent = this;
            else
                SetInheritedBindingContext(dependent, BindingContext);
        }

        internal void RemoveDependent(BindableObject dependent)
        {
            if (dependent == null || _dependents == null || !_dependents.Remove(dependent))
                return;
            if (dependent is Element element)
            {
                if (element.Parent == this)
                    element.Parent = null;
            }
            else
                SetInheritedBindingContext(dependent, null);
        }

        internal override bool TryFindResource(string key, out object value)
        {
            for (Element element = this; element != null; element = element.Parent)
                if (element is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out value))
                    return true;
            return base.TryFindResource(key, out value);
        }

        // Re-resolves dynamic resources and implicit styles in this subtree after a resource or parent change.
        internal void RefreshResourcesTree()
        {
            OnResourcesChanged();
            foreach (var child in _logicalChildren.ToArray())
                child.RefreshResourcesTree();
            if (_dependents != null)
                foreach (var dependent in _dependents.ToArray())
                {
                    if (dependent is Element element)
                        element.RefreshResourcesTree();
                    else
                        dependent.RefreshDynamicResources();
                }
        }

        internal virtual void OnResourcesChanged()
        {
            RefreshDynamicResources();
        }
    }

    public class NavigableElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(NavigableElement), null,
            propertyChanged: (b, o, n) => ((NavigableElement)b).ApplyExplicitStyle((Style)n));

        INavigation _navigation;
        AppliedStyle _implicitStyle;
        AppliedStyle _explicitStyle;

        public INavigation Navigation => _navigation ??= new NavigationProxy(this);

        public Style Style
        {
            get => (Style)GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }

        internal override void OnResourcesChanged()
        {
            base.OnResourcesChanged();
            var style = FindImplicitStyle();
            if (style != _implicitStyle?.Style || (_implicitStyle != null && _implicitStyle.ChainChanged()))
            {
                _implicitStyle?.Remove();
                _implicitStyle = style?.ApplyTo(this, LayerImplicitStyle);
            }
            if (_explicitStyle != null && _explicitStyle.ChainChanged())
                ApplyExplicitStyle(_explicitStyle.Style);
        }

        void ApplyExplicitStyle(Style style)
        {
            _explicitStyle?.Remove();
            _explicitStyle = style?.ApplyTo(this, LayerStyle);
        }

        Style FindImplicitStyle()
        {
            for (var type = GetType(); type != null && type != typeof(NavigableElement); type = type.BaseType)
                if (TryFindResource(type.FullName, out var value) && value is Style style && (type == GetType() || style.ApplyToDerivedTypes))
                    return style;
            return null;
        }
    }

    public interface IAnimatable
    {
        void BatchBegin();
        void BatchCommit();
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement;
            IsFocused = isFocused;
        }

        public VisualElement VisualElement { get; }
        public bool IsFocused { get; }
    }

    public class VisualElement : NavigableElement, IAnimatable, IResourcesProvider
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true,
            propertyChanged: (b, o, n) => ((VisualElement)b).ChangeVisualState());
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumWidthRequestProperty = BindableProperty.Create(nameof(MinimumWidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty RotationProperty = BindableProperty.Create(nameof(Rotation), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create(nameof(Scale), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty FlowDirectionProperty = BindableProperty.Create(nameof(FlowDirection), typeof(FlowDirection), typeof(VisualElement), FlowDirection.MatchParent);
        public static readonly BindableProperty IsFocusedProperty = BindableProperty.Create(nameof(IsFocused), typeof(bool), typeof(VisualElement), false,
            propertyChanged: (b, o, n) => ((VisualElement)b).ChangeVisualState());
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty XProperty = BindableProperty.Create(nameof(X), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty YProperty = BindableProperty.Create(nameof(Y), typeof(double), typeof(VisualElement), 0d);

        static WeakReference<VisualElement> s_focused;
        ResourceDictionary _resources;
        AttachedList<TriggerBase> _triggers;
        AttachedList<Behavior> _behaviors;
        readonly Dictionary<TriggerBase, TriggerInstance> _triggerInstances = new Dictionary<TriggerBase, TriggerInstance>();

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty) && IsEnabledCore; set => SetValue(IsEnabledProperty, value); }
        public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
        public double HeightRequest { get => (double)GetValue(HeightRequestProperty); set => SetValue(HeightRequestProperty, value); }
        public double WidthRequest { get => (double)GetValue(WidthRequestProperty); set => SetValue(WidthRequestProperty, value); }
        public double MinimumHeightRequest { get => (double)GetValue(MinimumHeightRequestProperty); set => SetValue(MinimumHeightRequestProperty, value); }
        public double MinimumWidthRequest { get => (double)GetValue(MinimumWidthRequestProperty); set => SetValue(MinimumWidthRequestProperty, value); }
        public double Rotation { get => (double)GetValue(RotationProperty); set => SetValue(RotationProperty, value); }
        public double Scale { get => (double)GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }
        public double TranslationX { get => (double)GetValue(TranslationXProperty); set => SetValue(TranslationXProperty, value); }
        public double TranslationY { get => (double)GetValue(TranslationYProperty); set => SetValue(TranslationYProperty, value); }
        public bool InputTransparent { get => (bool)GetValue(InputTransparentProperty); set => SetValue(InputTransparentProperty, value); }
        public FlowDirection FlowDirection { get => (FlowDirection)GetValue(FlowDirectionProperty); set => SetValue(FlowDirectionProperty, value); }
        public bool IsFocused => (bool)GetValue(IsFocusedProperty);
        public double Width => (double)GetValue(WidthProperty);
        public double Height => (double)GetValue(HeightProperty);
        public double X => (double)GetValue(XProperty);
        public double Y => (double)GetValue(YProperty);

        // Buttons and the like turn themselves off while their command cannot execute.
        protected virtual bool IsEnabledCore => true;

        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;

        public IList<TriggerBase> Triggers => _triggers ??= new AttachedList<TriggerBase>(
            t => _triggerInstances[t] = t.AttachTo(this, LayerTrigger),
            t =>
            {
                if (_triggerInstances.Remove(t, out var instance))
                    instance.Detach();
            });

        public IList<Behavior> Behaviors => _behaviors ??= new AttachedList<Behavior>(
            b => ((IAttachedObject)b).AttachTo(this), b => ((IAttachedObject)b).DetachFrom(this));

        public bool IsResourcesCreated => _resources != null;

        public ResourceDictionary Resources
        {
            get
            {
                if (_resources == null)
                {
                    _resources = new ResourceDictionary();
                    _resources.ValuesChanged += OnOwnResourcesChanged;
                }
                return _resources;
            }
            set
            {
                if (_resources == value)
                    return;
                if (_resources != null)
                    _resources.ValuesChanged -= OnOwnResourcesChanged;
                _resources = value;
                if (_resources != null)
                    _resources.ValuesChanged += OnOwnResourcesChanged;
                RefreshResourcesTree();
            }
        }

        void OnOwnResourcesChanged(object sender, EventArgs e) => RefreshResourcesTree();

        /// <summary>
        /// Focus in Xamarin.Forms raises FocusChangeRequested and returns what the platform
        /// reports, which is false when nothing handles the request. This stub decides focus itself
        /// instead. It grants focus to any enabled, visible element, unfocuses the element that
        /// held it before through the static weak reference, and sets IsFocused directly. Unfocus
        /// below clears IsFocused the same way, with no platform round trip.
        /// </summary>
        public bool Focus()
        {
            if (IsFocused)
                return true;
            if (!IsEnabled || !IsVisible)
                return false;
            if (s_focused != null && s_focused.TryGetTarget(out var previous) && previous != this)
                previous.Unfocus();
            s_focused = new WeakReference<VisualElement>(this);
            SetValue(IsFocusedProperty, true);
            Focused?.Invoke(this, new FocusEventArgs(this, true));
            return true;
        }

        public void Unfocus()
        {
            if (!IsFocused)
                return;
            SetValue(IsFocusedProperty, false);
            Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        }

        // Not rendered: measuring is a no-op.
        public virtual void InvalidateMeasure()
        {
        }

        /// <summary>
        /// BatchBegin and BatchCommit are empty in this stub. In Xamarin.Forms they count nested
        /// batches, so that changes made during a batch are committed together when the outermost
        /// BatchCommit runs.
        /// </summary>
        public void BatchBegin()
        {
        }

        public void BatchCommit()
        {
        }

        protected internal virtual void ChangeVisualState()
        {
            if (!IsEnabled)
                VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Disabled);
            else if (IsFocused)
                VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Focused);
            else
                VisualStateManager.GoToState(this, VisualStateManager.CommonStates.Normal);
        }

        // Raised when IsEnabledCore changes (e.g. a command's CanExecute).
        protected void OnIsEnabledCoreChanged()
        {
            OnPropertyChanged(nameof(IsEnabled));
            ChangeVisualState();
        }
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        IList<IGestureRecognizer> _gestureRecognizers;

        public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }
        public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }

        public IList<IGestureRecognizer> GestureRecognizers => _gestureRecognizers ??= new AttachedList<IGestureRecognizer>(
            g => AddDependent(g as BindableObject), g => RemoveDependent(g as BindableObject));
    }

    // A list whose items are attached to (and detached from) an owner as they come and go.
    internal sealed class AttachedList<T> : Collection<T>
    {
        readonly Action<T> _attach;
        readonly Action<T> _detach;

        public AttachedList(Action<T> attach, Action<T> detach)
        {
            _attach = attach;
            _detach = detach;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _attach(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _detach(item);
        }

        protected override void SetItem(int index, T item)
        {
            var old = this[index];
            base.SetItem(index, item);
            _detach(old);
            _attach(item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items)
                _detach(item);
        }
    }

    // An observable list of child elements that keeps the owner's logical children in step.
    internal class ElementCollection<T> : ObservableCollection<T> where T : Element
    {
        readonly Element _owner;
        readonly Action<T> _added;
        readonly Action<T> _removed;

        public ElementCollection(Element owner, Action<T> added = null, Action<T> removed = null)
        {
            _owner = owner;
            _added = added;
            _removed = removed;
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            _owner.InsertLogicalChild(IndexInOwner(index), item);
            _added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _owner.RemoveLogicalChild(item);
            _removed?.Invoke(item);
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items)
            {
                _owner.RemoveLogicalChild(item);
                _removed?.Invoke(item);
            }
        }

        int IndexInOwner(int index)
        {
            int next = index + 1 < Count ? IndexOf(_owner.LogicalChildren, this[index + 1]) : -1;
            return next >= 0 ? next : _owner.LogicalChildren.Count;
        }

        static int IndexOf(IReadOnlyList<Element> list, Element element)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i] == element)
                    return i;
            return -1;
        }
    }

    public class ResourceDictionary : IDictionary<string, object>
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        ObservableCollection<ResourceDictionary> _merged;

        internal event EventHandler ValuesChanged;

        public ICollection<ResourceDictionary> MergedDictionaries
        {
            get
            {
                if (_merged == null)
                {
                    _merged = new ObservableCollection<ResourceDictionary>();
                    _merged.CollectionChanged += (s, e) =>
                    {
                        foreach (ResourceDictionary d in e.NewItems ?? (IList)Array.Empty<object>())
                            d.ValuesChanged += OnMergedChanged;
                        foreach (ResourceDictionary d in e.OldItems ?? (IList)Array.Empty<object>())
                            d.ValuesChanged -= OnMergedChanged;
                        OnChanged();
                    };
                }
                return _merged;
            }
        }

        public object this[string key]
        {
            get
            {
                if (TryGetValue(key, out var value))
                    return value;
                throw new KeyNotFoundException($"The resource '{key}' is not present in the dictionary.");
            }
            set
            {
                _values[key] = value;
                OnChanged();
            }
        }

        public ICollection<string> Keys => _values.Keys;
        public ICollection<object> Values => _values.Values;
        public int Count => _values.Count;
        bool ICollection<KeyValuePair<string, object>>.IsReadOnly => false;

        public void Add(string key, object value)
        {
            if (_values.ContainsKey(key))
                throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
            _values.Add(key, value);
            OnChanged();
        }

        public void Add(Style style)
        {
            Add(style.TargetType.FullName, style);
        }

        public void Add(ResourceDictionary mergedResourceDictionary)
        {
            MergedDictionaries.Add(mergedResourceDictionary);
        }

        public bool TryGetValue(string key, out object value)
        {
            if (key != null && _values.TryGetValue(key, out value))
                return true;
            if (_merged != null)
                for (int i = _merged.Count - 1; i >= 0; i--)
                    if (_merged[i].TryGetValue(key, out value))
                        return true;
            value = null;
            return false;
        }

        public bool ContainsKey(string key) => _values.ContainsKey(key);

        public bool Remove(string key)
        {
            if (!_values.Remove(key))
                return false;
            OnChanged();
            return true;
        }

        public void Clear()
        {
            _values.Clear();
            OnChanged();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);
        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) => ((ICollection<KeyValuePair<string, object>>)_values).Contains(item);
        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => ((ICollection<KeyValuePair<string, object>>)_values).CopyTo(array, arrayIndex);
        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) => Remove(item.Key);

        void OnMergedChanged(object sender, EventArgs e) => OnChanged();

        void OnChanged() => ValuesChanged?.Invoke(this, EventArgs.Empty);
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)element.FindByName(name);
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
        void UnregisterName(string name);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);

        readonly Dictionary<string, object> _names = new Dictionary<string, object>();

        object INameScope.FindByName(string name) => _names.TryGetValue(name, out var element) ? element : null;

        void INameScope.RegisterName(string name, object scopedElement)
        {
            if (_names.ContainsKey(name))
                throw new ArgumentException($"An element with the name \"{name}\" already exists in this NameScope");
            _names[name] = scopedElement;
        }

        void INameScope.UnregisterName(string name) => _names.Remove(name);

        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);

        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            if (bindable.GetValue(NameScopeProperty) == null)
                bindable.SetValue(NameScopeProperty, value);
        }
    }

    // A Setter value that names a dynamic resource (`{DynamicResource Key}` inside a Style).
    public class DynamicResource
    {
        public DynamicResource(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    public class EventArg<T> : EventArgs
    {
        public EventArg(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }
}
