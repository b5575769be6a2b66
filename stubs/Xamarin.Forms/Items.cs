// Headless stand-in for Xamarin.Forms, written from the app's uses: data templates, cells, ListView,
// CollectionView and TableView. Each item of ItemsSource gets its template's content with the item as
// BindingContext; RealizedItems lists them and TapItem(item) acts as the user's tap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public class ElementTemplate : IDataTemplate
    {
        Func<object> _loadTemplate;

        internal ElementTemplate()
        {
        }

        internal ElementTemplate(Func<object> loadTemplate)
        {
            _loadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));
        }

        Func<object> IDataTemplate.LoadTemplate
        {
            get => _loadTemplate;
            set => _loadTemplate = value;
        }

        public object CreateContent()
        {
            if (_loadTemplate == null)
                throw new InvalidOperationException("LoadTemplate should not be null");
            var content = _loadTemplate();
            SetupContent(content);
            return content;
        }

        internal virtual void SetupContent(object content)
        {
        }
    }

    public class DataTemplate : ElementTemplate
    {
        public DataTemplate()
        {
        }

        public DataTemplate(Type type) : base(() => Activator.CreateInstance(type))
        {
        }

        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate)
        {
        }

        public IDictionary<BindableProperty, BindingBase> Bindings { get; } = new Dictionary<BindableProperty, BindingBase>();
        public IDictionary<BindableProperty, object> Values { get; } = new Dictionary<BindableProperty, object>();

        public void SetBinding(BindableProperty property, BindingBase binding) => Bindings[property] = binding;

        public void SetValue(BindableProperty property, object value) => Values[property] = value;

        internal override void SetupContent(object content)
        {
            if (content is BindableObject bindable)
            {
                foreach (var value in Values)
                    bindable.SetValue(value.Key, value.Value);
                foreach (var binding in Bindings)
                    bindable.SetBinding(binding.Key, binding.Value);
            }
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector)
                throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);

        internal static DataTemplate Resolve(DataTemplate template, object item, BindableObject container) =>
            template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;
    }

    // The realised rows of an items view: one element per item, kept in step with INotifyCollectionChanged.
    internal sealed class ItemRows
    {
        readonly Func<object, Element> _create;
        readonly Action<List<Element>, List<Element>> _changed;
        readonly List<object> _items = new List<object>();
        readonly List<Element> _views = new List<Element>();
        IEnumerable _source;

        public ItemRows(Func<object, Element> create, Action<List<Element>, List<Element>> changed)
        {
            _create = create;
            _changed = changed;
        }

        public IReadOnlyList<object> Items => _items;
        public IReadOnlyList<Element> Views => _views;

        public void SetSource(IEnumerable source)
        {
            if (_source is INotifyCollectionChanged oldObservable)
                oldObservable.CollectionChanged -= OnCollectionChanged;
            _source = source;
            if (_source is INotifyCollectionChanged newObservable)
                newObservable.CollectionChanged += OnCollectionChanged;
            Rebuild(false);
        }

        public void Recreate() => Rebuild(true);

        public int IndexOf(object item)
        {
            for (int i = 0; i < _items.Count; i++)
                if (Equals(_items[i], item))
                    return i;
            return -1;
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (UiLoop.IsInvokeRequired)
                UiLoop.Post(() => Rebuild(false));
            else
                Rebuild(false);
        }

        // The source's items; read again when the app's worker thread changes it meanwhile (its change posts a rebuild too).
        static List<object> Snapshot(IEnumerable source)
        {
            while (true)
            {
                try
                {
                    return source.Cast<object>().ToList();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        void Rebuild(bool recreate)
        {
            var oldItems = new List<object>(_items);
            var oldViews = new List<Element>(_views);
            var created = new List<Element>();
            _items.Clear();
            _views.Clear();
            if (_source != null)
                foreach (var item in Snapshot(_source))
                {
                    int reuse = recreate ? -1 : oldItems.FindIndex(o => Equals(o, item));
                    Element view;
                    if (reuse >= 0)
                    {
                        view = oldViews[reuse];
                        if (!ReferenceEquals(oldItems[reuse], item))
                            view.BindingContext = item;
                        oldItems.RemoveAt(reuse);
                        oldViews.RemoveAt(reuse);
                    }
                    else
                    {
                        view = _create(item);
                        created.Add(view);
                    }
                    _items.Add(item);
                    _views.Add(view);
                }
            _changed(oldViews, created);
        }
    }

    public abstract class ItemsView<TVisual> : View where TVisual : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b)._rows.SetSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b)._rows.Recreate());

        internal readonly ItemRows _rows;

        internal ItemsView()
        {
            _rows = new ItemRows(CreateRow, OnRowsChanged);
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        // Stand-in: the content made for each item of ItemsSource, in order.
        public IReadOnlyList<TVisual> RealizedItems => _rows.Views.Cast<TVisual>().ToList();

        protected abstract TVisual CreateDefault(object item);

        protected virtual void SetupContent(TVisual content, int index)
        {
        }

        protected virtual void UnhookContent(TVisual content)
        {
        }

        internal virtual TVisual Adapt(object content) => (TVisual)content;

        internal virtual IEnumerable<Element> AllChildren() => _rows.Views;

        internal virtual void OnRealized(List<Element> created)
        {
        }

        Element CreateRow(object item)
        {
            var template = DataTemplateSelector.Resolve(ItemTemplate, item, this);
            var content = template == null ? CreateDefault(item) : Adapt(template.CreateContent());
            content.BindingContext = item;
            SetupContent(content, _rows.Views.Count);
            return content as Element;
        }

        void OnRowsChanged(List<Element> removed, List<Element> created)
        {
            foreach (var row in removed)
                UnhookContent((TVisual)(object)row);
            SetLogicalChildren(AllChildren());
            OnRealized(created);
        }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item) : this(group, item, -1)
        {
        }

        public ItemTappedEventArgs(object group, object item, int itemIndex)
        {
            Group = group;
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public sealed class ItemVisibilityEventArgs : EventArgs
    {
        public ItemVisibilityEventArgs(object item, int itemIndex)
        {
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class ListView : ItemsView<Cell>
    {
        public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(ListView), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(ListView), null);
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).UpdateHeaderFooter());
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).UpdateHeaderFooter());
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).UpdateHeaderFooter());
        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).UpdateHeaderFooter());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).ItemSelected?.Invoke(b, new SelectedItemChangedEventArgs(n, ((ListView)b)._rows.IndexOf(n))));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListView), ListViewSelectionMode.Single);
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);

        readonly HashSet<Element> _appeared = new HashSet<Element>();
        Element _header;
        Element _footer;

        public ListView()
        {
        }

        public ListView(ListViewCachingStrategy strategy)
        {
            CachingStrategy = strategy;
        }

        public ListViewCachingStrategy CachingStrategy { get; }
        /// <summary>
        /// RefreshAllowed is a plain property here that starts true and is changed only by the app.
        /// Xamarin.Forms's ListView also sets it from RefreshCommand's CanExecute and
        /// CanExecuteChanged. So in this stub a RefreshCommand that cannot execute still lets
        /// BeginRefresh set IsRefreshing and raise Refreshing.
        /// </summary>
        public bool RefreshAllowed { get; set; } = true;

        // Stand-in: how many rows a screen shows; the first ones raise ItemAppearing, ScrollTo shows more.
        public int VisibleRowCount { get; set; } = 10;

        public bool IsPullToRefreshEnabled { get => (bool)GetValue(IsPullToRefreshEnabledProperty); set => SetValue(IsPullToRefreshEnabledProperty, value); }
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
        public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ListViewSelectionMode SelectionMode { get => (ListViewSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public SeparatorVisibility SeparatorVisibility { get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); set => SetValue(SeparatorVisibilityProperty, value); }
        public Color SeparatorColor { get => (Color)GetValue(SeparatorColorProperty); set => SetValue(SeparatorColorProperty, value); }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemVisibilityEventArgs> ItemAppearing;
        public event EventHandler<ItemVisibilityEventArgs> ItemDisappearing;
        public event EventHandler Refreshing;

        // The user pulled to refresh.
        public void BeginRefresh()
        {
            if (!RefreshAllowed)
                return;
            IsRefreshing = true;
            Refreshing?.Invoke(this, EventArgs.Empty);
            RefreshCommand?.Execute(null);
        }

        public void EndRefresh() => IsRefreshing = false;

        // Scrolling to an item makes it and the rows before it appear.
        public void ScrollTo(object item, ScrollToPosition position, bool animated)
        {
            // Xamarin.Forms scrolls the list so the item sits at the given position, animated when
            // asked. This stub ignores both position and animated and moves nothing. It only
            // raises ItemAppearing for the item's row and every row above it that has not appeared
            // yet. An item that is not in the list gives index -1, and then nothing happens.
            int index = _rows.IndexOf(item);
            for (int i = 0; i <= index; i++)
                Appear(_rows.Views[i]);
        }

        // Stand-in: the user tapped the row of item (selects it unless SelectionMode is None, then ItemTapped).
        public void TapItem(object item)
        {
            int index = _rows.IndexOf(item);
            if (index < 0)
                throw new ArgumentException("The item is not in the list", nameof(item));
            var cell = (Cell)_rows.Views[index];
            if (!cell.IsEnabled)
                return;
            if (SelectionMode != ListViewSelectionMode.None)
                SelectedItem = item;
            cell.OnTapped();
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
        }

        protected override Cell CreateDefault(object item) => new TextCell { Text = item?.ToString() };

        internal override Cell Adapt(object content) => content is View view ? new ViewCell { View = view } : (Cell)content;

        internal override IEnumerable<Element> AllChildren() => new[] { _header }.Concat(_rows.Views).Concat(new[] { _footer }).Where(e => e != null);

        internal override void OnRealized(List<Element> created)
        {
            foreach (var gone in _appeared.Except(_rows.Views).ToList())
            {
                _appeared.Remove(gone);
                ((Cell)gone).SendDisappearing();
                ItemDisappearing?.Invoke(this, new ItemVisibilityEventArgs(gone.BindingContext, -1));
            }
            foreach (var row in created)
                if (_rows.Views.Count > 0 && IndexOfView(row) < VisibleRowCount)
                    UiLoop.Post(() => Appear(row));
        }

        int IndexOfView(Element row)
        {
            for (int i = 0; i < _rows.Views.Count; i++)
                if (_rows.Views[i] == row)
                    return i;
            return -1;
        }

        void Appear(Element row)
        {
            int index = IndexOfView(row);
            if (index < 0 || !_appeared.Add(row))
                return;
            ((Cell)row).SendAppearing();
            ItemAppearing?.Invoke(this, new ItemVisibilityEventArgs(_rows.Items[index], index));
        }

        void UpdateHeaderFooter()
        {
            _header = MakeElement(Header, HeaderTemplate);
            _footer = MakeElement(Footer, FooterTemplate);
            SetLogicalChildren(AllChildren());
        }

        static Element MakeElement(object value, DataTemplate template)
        {
            if (template != null)
            {
                var content = DataTemplateSelector.Resolve(template, value, null).CreateContent() as Element;
                if (content != null && value != null)
                    content.BindingContext = value;
                return content;
            }
            return value as Element ?? (value != null ? new Label { Text = value.ToString() } : null);
        }
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);

        IList<MenuItem> _contextActions;

        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public double Height { get; set; } = -1;

        // The actions a long press on the row offers (the text screen lists them under the row); they follow its binding context.
        public IList<MenuItem> ContextActions => _contextActions ??= new AttachedList<MenuItem>(AddDependent, RemoveDependent);

        public event EventHandler Tapped;
        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        protected internal virtual void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);

        protected virtual void OnAppearing() => Appearing?.Invoke(this, EventArgs.Empty);

        protected virtual void OnDisappearing() => Disappearing?.Invoke(this, EventArgs.Empty);

        internal void SendAppearing() => OnAppearing();

        internal void SendDisappearing() => OnDisappearing();
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        View _view;

        public View View
        {
            get => _view;
            set
            {
                if (_view == value)
                    return;
                OnPropertyChanging();
                RemoveLogicalChild(_view);
                _view = value;
                AddLogicalChild(value);
                OnPropertyChanged();
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell), null);
        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TextCell), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty DetailColorProperty = BindableProperty.Create(nameof(DetailColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextCell), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TextCell), null);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Detail { get => (string)GetValue(DetailProperty); set => SetValue(DetailProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color DetailColor { get => (Color)GetValue(DetailColorProperty); set => SetValue(DetailColorProperty, value); }
        /// <summary>
        /// Setting Command here leaves IsEnabled as it was. Xamarin.Forms's TextCell sets IsEnabled
        /// from the command's CanExecute(CommandParameter) and updates it on CanExecuteChanged. So
        /// here a row whose command cannot execute still takes taps through ListView.TapItem.
        /// </summary>
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        protected internal override void OnTapped()
        {
            base.OnTapped();
            Commands.Execute(Command, CommandParameter);
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object previousSelection, object currentSelection)
            : this(previousSelection == null ? Array.Empty<object>() : new[] { previousSelection },
                  currentSelection == null ? Array.Empty<object>() : new[] { currentSelection })
        {
        }

        public SelectionChangedEventArgs(IList<object> previousSelection, IList<object> currentSelection)
        {
            PreviousSelection = previousSelection.ToList();
            CurrentSelection = currentSelection.ToList();
        }

        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    public interface IItemsLayout
    {
    }

    public abstract class ItemsLayout : BindableObject, IItemsLayout
    {
        public static readonly BindableProperty SnapPointsAlignmentProperty = BindableProperty.Create(nameof(SnapPointsAlignment), typeof(SnapPointsAlignment), typeof(ItemsLayout), SnapPointsAlignment.Start);
        public static readonly BindableProperty SnapPointsTypeProperty = BindableProperty.Create(nameof(SnapPointsType), typeof(SnapPointsType), typeof(ItemsLayout), SnapPointsType.None);
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ItemsLayoutOrientation), typeof(ItemsLayout), ItemsLayoutOrientation.Vertical);

        protected ItemsLayout(ItemsLayoutOrientation orientation)
        {
            Orientation = orientation;
        }

        public SnapPointsAlignment SnapPointsAlignment { get => (SnapPointsAlignment)GetValue(SnapPointsAlignmentProperty); set => SetValue(SnapPointsAlignmentProperty, value); }
        public SnapPointsType SnapPointsType { get => (SnapPointsType)GetValue(SnapPointsTypeProperty); set => SetValue(SnapPointsTypeProperty, value); }
        public ItemsLayoutOrientation Orientation { get => (ItemsLayoutOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    }

    public class LinearItemsLayout : ItemsLayout
    {
        public static readonly IItemsLayout Vertical = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
        public static readonly IItemsLayout Horizontal = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
        /// <summary>
        /// Any double is accepted for ItemSpacing here. Xamarin.Forms validates it as zero or more,
        /// so a negative spacing makes SetValue throw ArgumentException there.
        /// </summary>
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(LinearItemsLayout), 0d);

        public LinearItemsLayout() : base(ItemsLayoutOrientation.Vertical)
        {
        }

        public LinearItemsLayout(ItemsLayoutOrientation orientation) : base(orientation)
        {
        }

        public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
    }

    public class GridItemsLayout : ItemsLayout
    {
        public static readonly BindableProperty SpanProperty = BindableProperty.Create(nameof(Span), typeof(int), typeof(GridItemsLayout), 1, validateValue: (b, v) => (int)v >= 1);
        /// <summary>
        /// Any double is accepted for both grid spacings here. Xamarin.Forms validates vertical and
        /// horizontal item spacing as zero or more, so a negative value throws ArgumentException
        /// there. Span keeps the same at-least-one check as the library.
        /// </summary>
        public static readonly BindableProperty VerticalItemSpacingProperty = BindableProperty.Create(nameof(VerticalItemSpacing), typeof(double), typeof(GridItemsLayout), 0d);
        public static readonly BindableProperty HorizontalItemSpacingProperty = BindableProperty.Create(nameof(HorizontalItemSpacing), typeof(double), typeof(GridItemsLayout), 0d);

        public GridItemsLayout() : base(ItemsLayoutOrientation.Vertical)
        {
        }

        public GridItemsLayout(ItemsLayoutOrientation orientation) : base(orientation)
        {
        }

        public GridItemsLayout(int span, ItemsLayoutOrientation orientation) : base(orientation)
        {
            Span = span;
        }

        public int Span { get => (int)GetValue(SpanProperty); set => SetValue(SpanProperty, value); }
        public double VerticalItemSpacing { get => (double)GetValue(VerticalItemSpacingProperty); set => SetValue(VerticalItemSpacingProperty, value); }
        public double HorizontalItemSpacing { get => (double)GetValue(HorizontalItemSpacingProperty); set => SetValue(HorizontalItemSpacingProperty, value); }
    }

    public class ItemsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b)._rows.SetSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b)._rows.Recreate());
        public static readonly BindableProperty EmptyViewProperty = BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(ItemsView), null,
            propertyChanged: (b, o, n) => ((ItemsView)b).UpdateChildren());

        internal readonly ItemRows _rows;

        internal ItemsView()
        {
            _rows = new ItemRows(CreateRow, (removed, created) => UpdateChildren());
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object EmptyView { get => GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }

        // Stand-in: the content made for each item of ItemsSource, in order.
        public IReadOnlyList<Element> RealizedItems => _rows.Views;

        Element CreateRow(object item)
        {
            var template = DataTemplateSelector.Resolve(ItemTemplate, item, this);
            var content = template == null ? new Label { Text = item?.ToString() } : (Element)template.CreateContent();
            content.BindingContext = item;
            return content;
        }

        void UpdateChildren()
        {
            // Only an EmptyView that is a View gets shown when there are no items. Xamarin.Forms
            // also displays a string EmptyView as text. Here a string or any other non-View object
            // leaves the view with no logical children.
            SetLogicalChildren(_rows.Views.Count == 0 && EmptyView is View empty ? new Element[] { empty } : _rows.Views);
        }
    }

    public class SelectableItemsView : ItemsView
    {
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SelectableItemsView), SelectionMode.None);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SelectableItemsView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SelectableItemsView)b).OnSelectionChanged(new SelectionChangedEventArgs(o, n)));
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SelectableItemsView), null);
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = BindableProperty.Create(nameof(SelectionChangedCommandParameter), typeof(object), typeof(SelectableItemsView), null);

        readonly List<object> _selectedItems = new List<object>();

        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        /// <summary>
        /// SelectedItems is a plain list here, with no setter and no bindable property behind it.
        /// Adding to or removing from it directly raises no SelectionChanged, runs no
        /// SelectionChangedCommand and changes no row's visual state. In Xamarin.Forms,
        /// SelectedItems is bindable and settable, and changes to it raise SelectionChanged. Here
        /// only TapItem in Multiple mode and a change of SelectedItem notify.
        /// </summary>
        public IList<object> SelectedItems => _selectedItems;
        public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
        public object SelectionChangedCommandParameter { get => GetValue(SelectionChangedCommandParameterProperty); set => SetValue(SelectionChangedCommandParameterProperty, value); }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        // Stand-in: the user tapped the item (selects it in Single mode, toggles it in Multiple mode).
        public void TapItem(object item)
        {
            if (_rows.IndexOf(item) < 0)
                throw new ArgumentException("The item is not in the list", nameof(item));
            if (SelectionMode == SelectionMode.Single)
                SelectedItem = item;
            else if (SelectionMode == SelectionMode.Multiple)
            {
                var previous = _selectedItems.ToList();
                if (!_selectedItems.Remove(item))
                    _selectedItems.Add(item);
                OnSelectionChanged(new SelectionChangedEventArgs(previous, _selectedItems));
            }
        }

        void OnSelectionChanged(SelectionChangedEventArgs args)
        {
            if (SelectionMode == SelectionMode.Single)
            {
                _selectedItems.Clear();
                if (SelectedItem != null)
                    _selectedItems.Add(SelectedItem);
            }
            for (int i = 0; i < _rows.Views.Count; i++)
                if (_rows.Views[i] is VisualElement row)
                    VisualStateManager.GoToState(row, _selectedItems.Contains(_rows.Items[i]) ? VisualStateManager.CommonStates.Selected : VisualStateManager.CommonStates.Normal);
            SelectionChanged?.Invoke(this, args);
            Commands.Execute(SelectionChangedCommand, SelectionChangedCommandParameter);
        }
    }

    public class CollectionView : SelectableItemsView
    {
        public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(IItemsLayout), typeof(CollectionView), LinearItemsLayout.Vertical);

        public IItemsLayout ItemsLayout { get => (IItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }
    }

    public abstract class TableSectionBase : BindableObject
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TableSectionBase), null);

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    }

    public abstract class TableSectionBase<T> : TableSectionBase, IList<T>, INotifyCollectionChanged where T : BindableObject
    {
        readonly ObservableCollection<T> _children = new ObservableCollection<T>();

        protected TableSectionBase()
        {
            _children.CollectionChanged += (s, e) => CollectionChanged?.Invoke(this, e);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public T this[int index] { get => _children[index]; set => _children[index] = value; }
        public int Count => _children.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => _children.Add(item);
        public void Clear() => _children.Clear();
        public bool Contains(T item) => _children.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => _children.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => _children.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public int IndexOf(T item) => _children.IndexOf(item);
        public void Insert(int index, T item) => _children.Insert(index, item);
        public bool Remove(T item) => _children.Remove(item);
        public void RemoveAt(int index) => _children.RemoveAt(index);
    }

    public sealed class TableSection : TableSectionBase<Cell>
    {
    }

    public sealed class TableRoot : TableSectionBase<TableSection>
    {
    }

    [ContentProperty("Root")]
    public class TableView : View
    {
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(TableView), -1);
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(TableView), false);

        TableRoot _root;

        public TableView()
        {
            Root = new TableRoot();
        }

        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public TableIntent Intent { get; set; } = TableIntent.Data;

        public TableRoot Root
        {
            get => _root;
            set
            {
                if (_root != null)
                    _root.CollectionChanged -= OnSectionsChanged;
                _root = value;
                if (_root != null)
                    _root.CollectionChanged += OnSectionsChanged;
                OnSectionsChanged(null, null);
                OnPropertyChanged();
            }
        }

        void OnSectionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var section in _root ?? Enumerable.Empty<TableSection>())
            {
                section.CollectionChanged -= OnCellsChanged;
                section.CollectionChanged += OnCellsChanged;
                RemoveDependent(section);
                AddDependent(section);
            }
            OnCellsChanged(null, null);
        }

        void OnCellsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetLogicalChildren(_root?.SelectMany(s => s).Cast<Element>() ?? Enumerable.Empty<Element>());
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public interface IDataTemplate
    {
        Func<object> LoadTemplate { get; set; }
    }
}
