using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// A stack with one child per item of <see cref="ItemsSource"/>, made from <see cref="ItemTemplate"/> with the
    /// item as its binding context, kept in step with the source's collection changes.
    /// </summary>
    public class RepeatableStackLayout : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeatableStackLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableStackLayout)b)._repeater.SetSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeatableStackLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableStackLayout)b)._repeater.Rebuild());

        private readonly ItemsRepeater _repeater;

        public RepeatableStackLayout()
        {
            _repeater = new ItemsRepeater(Children, () => ItemTemplate);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
    }

    /// <summary>
    /// A flex layout with one child per item of <see cref="ItemsSource"/>, as <see cref="RepeatableStackLayout"/>.
    /// </summary>
    public class RepeatableFlexLayout : FlexLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeatableFlexLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableFlexLayout)b)._repeater.SetSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeatableFlexLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableFlexLayout)b)._repeater.Rebuild());

        private readonly ItemsRepeater _repeater;

        public RepeatableFlexLayout()
        {
            _repeater = new ItemsRepeater(Children, () => ItemTemplate);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
    }

    // Fills a layout's children from an items source and a template, again whenever either changes.
    internal sealed class ItemsRepeater
    {
        private readonly IList<View> _children;
        private readonly Func<DataTemplate> _template;
        private IEnumerable _source;

        public ItemsRepeater(IList<View> children, Func<DataTemplate> template)
        {
            _children = children;
            _template = template;
        }

        public void SetSource(IEnumerable source)
        {
            if (_source is INotifyCollectionChanged oldSource)
            {
                oldSource.CollectionChanged -= OnCollectionChanged;
            }
            _source = source;
            if (_source is INotifyCollectionChanged newSource)
            {
                newSource.CollectionChanged += OnCollectionChanged;
            }
            Rebuild();
        }

        public void Rebuild()
        {
            _children.Clear();
            var template = _template();
            if (_source == null || template == null)
            {
                return;
            }

            foreach (var item in _source)
            {
                // A template written for a list gives a cell: its view is the child.
                var content = template.CreateContent();
                var view = content is ViewCell cell ? cell.View : (View)content;
                view.BindingContext = item;
                _children.Add(view);
            }
        }

        // A view model may change its collection off the UI thread: the children follow on it.
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (UiLoop.IsInvokeRequired)
            {
                UiLoop.Post(Rebuild);
            }
            else
            {
                Rebuild();
            }
        }
    }
}
