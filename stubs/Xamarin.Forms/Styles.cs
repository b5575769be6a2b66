// Headless stand-in for Xamarin.Forms, written from the app's uses: styles, setters, triggers,
// behaviors and the visual state manager. Triggers and states apply their setters and restore on leave.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [ContentProperty("Setters")]
    public sealed class Style
    {
        public Style(Type targetType)
        {
            TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType));
        }

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public IList<TriggerBase> Triggers { get; } = new List<TriggerBase>();
        public IList<Behavior> Behaviors { get; } = new List<Behavior>();
        public Style BasedOn { get; set; }
        // The key of a BasedOn style given as a DynamicResource.
        public string BaseResourceKey { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public bool CanCascade { get; set; }
        public string Class { get; set; }

        internal AppliedStyle ApplyTo(BindableObject target, int layer) => new AppliedStyle(this, target, layer);

        // This style and its bases, base first.
        internal List<Style> Chain(BindableObject target)
        {
            var chain = new List<Style>();
            for (var style = this; style != null && !chain.Contains(style);)
            {
                chain.Insert(0, style);
                if (style.BasedOn != null)
                    style = style.BasedOn;
                else if (style.BaseResourceKey != null && target.TryFindResource(style.BaseResourceKey, out var found))
                    style = found as Style;
                else
                    style = null;
            }
            return chain;
        }
    }

    // One style applied to one object at one layer.
    internal sealed class AppliedStyle
    {
        readonly BindableObject _target;
        readonly int _layer;
        readonly List<Style> _chain;
        readonly List<TriggerInstance> _triggers = new List<TriggerInstance>();
        readonly List<Behavior> _behaviors = new List<Behavior>();

        public AppliedStyle(Style style, BindableObject target, int layer)
        {
            Style = style;
            _target = target;
            _layer = layer;
            _chain = style.Chain(target);
            foreach (var s in _chain)
                foreach (var setter in s.Setters)
                    setter.Apply(target, layer, this);
            foreach (var s in _chain)
            {
                foreach (var trigger in s.Triggers)
                    _triggers.Add(trigger.AttachTo(target, layer + 5));
                foreach (var behavior in s.Behaviors)
                {
                    ((IAttachedObject)behavior).AttachTo(target);
                    _behaviors.Add(behavior);
                }
            }
        }

        public Style Style { get; }

        public bool ChainChanged() => !Style.Chain(_target).SequenceEqual(_chain);

        public void Remove()
        {
            foreach (var trigger in _triggers)
                trigger.Detach();
            foreach (var behavior in _behaviors)
                ((IAttachedObject)behavior).DetachFrom(_target);
            foreach (var s in _chain)
                foreach (var setter in s.Setters)
                    if (setter.Property != null)
                        _target.ClearAt(setter.Property, _layer, this);
        }
    }

    [ContentProperty("Value")]
    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
        public string TargetName { get; set; }

        /// <summary>
        /// TargetName is ignored here, so every setter acts on target itself. In Xamarin.Forms, a
        /// setter with a TargetName, such as one inside a visual state, acts on the element of that
        /// name found from target.
        /// </summary>
        internal void Apply(BindableObject target, int layer, object owner)
        {
            if (Property == null)
                return;
            switch (Value)
            {
                case BindingBase binding:
                    target.SetBindingAt(Property, binding, layer, owner);
                    break;
                case DynamicResource dynamic:
                    target.SetDynamicAt(Property, dynamic.Key, layer, owner);
                    break;
                case VisualStateGroupList groups:
                    target.SetValueAt(Property, groups.Clone(), layer, owner);
                    break;
                default:
                    target.SetValueAt(Property, Value, layer, owner);
                    break;
            }
        }
    }

    public interface IAttachedObject
    {
        void AttachTo(BindableObject bindable);
        void DetachFrom(BindableObject bindable);
    }

    public abstract class Behavior : BindableObject, IAttachedObject
    {
        protected Behavior() : this(typeof(BindableObject))
        {
        }

        internal Behavior(Type associatedType)
        {
            AssociatedType = associatedType;
        }

        protected Type AssociatedType { get; }

        protected virtual void OnAttachedTo(BindableObject bindable)
        {
        }

        protected virtual void OnDetachingFrom(BindableObject bindable)
        {
        }

        void IAttachedObject.AttachTo(BindableObject bindable)
        {
            if (bindable == null)
                throw new ArgumentNullException(nameof(bindable));
            if (!AssociatedType.IsInstanceOfType(bindable))
                throw new InvalidOperationException("bindable not an instance of AssociatedType");
            OnAttachedTo(bindable);
        }

        void IAttachedObject.DetachFrom(BindableObject bindable) => OnDetachingFrom(bindable);
    }

    public abstract class Behavior<T> : Behavior where T : BindableObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected override void OnAttachedTo(BindableObject bindable)
        {
            base.OnAttachedTo(bindable);
            OnAttachedTo((T)bindable);
        }

        protected virtual void OnAttachedTo(T bindable)
        {
        }

        protected override void OnDetachingFrom(BindableObject bindable)
        {
            OnDetachingFrom((T)bindable);
            base.OnDetachingFrom(bindable);
        }

        protected virtual void OnDetachingFrom(T bindable)
        {
        }
    }

    public abstract class Condition
    {
        internal Condition()
        {
        }

        internal abstract ConditionWatcher Watch(BindableObject target, Action changed);

        // Compares a current value with a trigger's Value, converting the Value (often a XAML string) to the current value's type.
        internal static bool Matches(object actual, object expected)
        {
            if (Equals(actual, expected))
                return true;
            if (actual == null || expected == null)
                return false;
            return TypeConversion.TryConvert(expected, actual.GetType(), out var converted) && Equals(actual, converted);
        }
    }

    public sealed class BindingCondition : Condition
    {
        public BindingBase Binding { get; set; }
        public object Value { get; set; }

        internal override ConditionWatcher Watch(BindableObject target, Action changed) => new BindingWatcher(this, target, changed);
    }

    public sealed class PropertyCondition : Condition
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }

        internal override ConditionWatcher Watch(BindableObject target, Action changed) => new PropertyWatcher(this, target, changed);
    }

    internal abstract class ConditionWatcher
    {
        public abstract bool IsMet { get; }
        public abstract void Dispose();
    }

    sealed class BindingWatcher : ConditionWatcher
    {
        sealed class Holder : BindableObject
        {
            public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(object), typeof(Holder), null);
        }

        readonly BindingCondition _condition;
        readonly BindableObject _target;
        readonly Holder _holder = new Holder();

        public BindingWatcher(BindingCondition condition, BindableObject target, Action changed)
        {
            _condition = condition;
            _target = target;
            _holder.BindingContext = target.BindingContext;
            target.BindingContextChanged += OnContextChanged;
            if (condition.Binding != null)
                _holder.SetBinding(Holder.ValueProperty, condition.Binding);
            _holder.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "Value")
                    changed();
            };
        }

        public override bool IsMet => Condition.Matches(_holder.GetValue(Holder.ValueProperty), _condition.Value);

        void OnContextChanged(object sender, EventArgs e) => _holder.BindingContext = _target.BindingContext;

        public override void Dispose()
        {
            _target.BindingContextChanged -= OnContextChanged;
            _holder.RemoveBinding(Holder.ValueProperty);
        }
    }

    sealed class PropertyWatcher : ConditionWatcher
    {
        readonly PropertyCondition _condition;
        readonly BindableObject _target;
        readonly System.ComponentModel.PropertyChangedEventHandler _handler;

        public PropertyWatcher(PropertyCondition condition, BindableObject target, Action changed)
        {
            _condition = condition;
            _target = target;
            _handler = (s, e) =>
            {
                if (condition.Property != null && e.PropertyName == condition.Property.PropertyName)
                    changed();
            };
            target.PropertyChanged += _handler;
        }

        public override bool IsMet => _condition.Property != null && Condition.Matches(_target.GetValue(_condition.Property), _condition.Value);

        public override void Dispose() => _target.PropertyChanged -= _handler;
    }

    public abstract class TriggerBase : BindableObject
    {
        internal TriggerBase(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();

        internal abstract IEnumerable<Condition> GetConditions();

        internal TriggerInstance AttachTo(BindableObject target, int layer) => new TriggerInstance(this, target, layer);
    }

    [ContentProperty("Setters")]
    public sealed class Trigger : TriggerBase
    {
        public Trigger(Type targetType) : base(targetType)
        {
        }

        public BindableProperty Property { get; set; }
        public object Value { get; set; }

        internal override IEnumerable<Condition> GetConditions() => new[] { new PropertyCondition { Property = Property, Value = Value } };
    }

    [ContentProperty("Setters")]
    public sealed class DataTrigger : TriggerBase
    {
        public DataTrigger(Type targetType) : base(targetType)
        {
        }

        public BindingBase Binding { get; set; }
        public object Value { get; set; }

        internal override IEnumerable<Condition> GetConditions() => new[] { new BindingCondition { Binding = Binding, Value = Value } };
    }

    [ContentProperty("Setters")]
    public sealed class MultiTrigger : TriggerBase
    {
        public MultiTrigger(Type targetType) : base(targetType)
        {
        }

        public IList<Condition> Conditions { get; } = new List<Condition>();

        internal override IEnumerable<Condition> GetConditions() => Conditions;
    }

    // One trigger attached to one object: applies the setters while every condition holds.
    internal sealed class TriggerInstance
    {
        readonly TriggerBase _trigger;
        readonly BindableObject _target;
        readonly int _layer;
        readonly List<ConditionWatcher> _watchers = new List<ConditionWatcher>();
        bool _ready;
        bool _active;

        public TriggerInstance(TriggerBase trigger, BindableObject target, int layer)
        {
            _trigger = trigger;
            _target = target;
            _layer = layer;
            foreach (var condition in trigger.GetConditions())
                _watchers.Add(condition.Watch(target, Evaluate));
            _ready = true;
            Evaluate();
        }

        void Evaluate()
        {
            if (!_ready)
                return;
            bool met = _watchers.Count > 0 && _watchers.All(w => w.IsMet);
            if (met == _active)
                return;
            _active = met;
            foreach (var setter in _trigger.Setters)
            {
                if (met)
                    setter.Apply(_target, _layer, this);
                else if (setter.Property != null)
                    _target.ClearAt(setter.Property, _layer, this);
            }
        }

        public void Detach()
        {
            foreach (var watcher in _watchers)
                watcher.Dispose();
            _watchers.Clear();
            if (_active)
                foreach (var setter in _trigger.Setters)
                    if (setter.Property != null)
                        _target.ClearAt(setter.Property, _layer, this);
            _active = false;
        }
    }

    public static class VisualStateManager
    {
        public class CommonStates
        {
            public const string Normal = "Normal";
            public const string Disabled = "Disabled";
            public const string Focused = "Focused";
            public const string Selected = "Selected";
        }

        public static readonly BindableProperty VisualStateGroupsProperty = BindableProperty.CreateAttached("VisualStateGroups", typeof(VisualStateGroupList),
            typeof(VisualElement), null, propertyChanged: OnGroupsChanged, defaultValueCreator: b => new VisualStateGroupList { Owner = b as VisualElement });

        public static IList<VisualStateGroup> GetVisualStateGroups(VisualElement visualElement) =>
            (IList<VisualStateGroup>)visualElement.GetValue(VisualStateGroupsProperty);

        public static void SetVisualStateGroups(VisualElement visualElement, VisualStateGroupList value) =>
            visualElement.SetValue(VisualStateGroupsProperty, value);

        public static bool HasVisualStateGroups(VisualElement element) => GetVisualStateGroups(element)?.Count > 0;

        public static bool GoToState(VisualElement visualElement, string name)
        {
            var groups = GetVisualStateGroups(visualElement);
            if (groups == null || groups.Count == 0)
                return false;
            foreach (var group in groups)
            {
                if (group.CurrentState?.Name == name)
                    return true;
                var state = group.States.FirstOrDefault(s => s.Name == name);
                if (state == null)
                    continue;
                Leave(visualElement, group);
                group.CurrentState = state;
                foreach (var setter in state.Setters)
                    setter.Apply(visualElement, BindableObject.LayerTrigger, group);
                return true;
            }
            return false;
        }

        static void Leave(BindableObject element, VisualStateGroup group)
        {
            if (group.CurrentState != null)
                foreach (var setter in group.CurrentState.Setters)
                    if (setter.Property != null)
                        element.ClearAt(setter.Property, BindableObject.LayerTrigger, group);
            group.CurrentState = null;
        }

        static void OnGroupsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is VisualStateGroupList old)
            {
                foreach (var group in old)
                    Leave(bindable, group);
                old.Owner = null;
            }
            if (newValue is VisualStateGroupList groups)
                groups.Owner = bindable as VisualElement;
            (bindable as VisualElement)?.ChangeVisualState();
        }
    }

    public class VisualStateGroupList : Collection<VisualStateGroup>
    {
        internal VisualElement Owner { get; set; }

        protected override void InsertItem(int index, VisualStateGroup item)
        {
            base.InsertItem(index, item);
            Owner?.ChangeVisualState();
        }

        // A style's groups are copied for each element it styles: the current state belongs to the element.
        internal VisualStateGroupList Clone()
        {
            var clone = new VisualStateGroupList();
            foreach (var group in this)
            {
                var copy = new VisualStateGroup { Name = group.Name, TargetType = group.TargetType };
                foreach (var state in group.States)
                    copy.States.Add(state);
                clone.Add(copy);
            }
            return clone;
        }
    }

    [ContentProperty("States")]
    public sealed class VisualStateGroup
    {
        public string Name { get; set; }
        public Type TargetType { get; set; }
        public IList<VisualState> States { get; } = new List<VisualState>();
        public VisualState CurrentState { get; internal set; }
    }

    [ContentProperty("Setters")]
    public sealed class VisualState
    {
        public string Name { get; set; }
        public Type TargetType { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
    }
}
