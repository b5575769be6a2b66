// Headless stand-in for Xamarin.Forms, written from the app's uses: pages, the in-memory navigation
// (navigation stacks, modal stack) with Appearing/Disappearing as a device raises them, dialogs through
// Internals.DialogHost, and platform-specific configuration.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface IPageContainer<out T> where T : Page
    {
        T CurrentPage { get; }
    }

    public interface IConfigPlatform
    {
    }

    public interface IConfigElement<out T> where T : Element
    {
        T Element { get; }
    }

    public interface IPlatformElementConfiguration<out TPlatform, out TElement> : IConfigElement<TElement>
        where TPlatform : IConfigPlatform where TElement : Element
    {
    }

    public interface IElementConfiguration<out TElement> where TElement : Element
    {
        IPlatformElementConfiguration<T, TElement> On<T>() where T : IConfigPlatform;
    }

    sealed class PlatformElementConfiguration<TPlatform, TElement> : IPlatformElementConfiguration<TPlatform, TElement>
        where TPlatform : IConfigPlatform where TElement : Element
    {
        public PlatformElementConfiguration(TElement element)
        {
            Element = element;
        }

        public TElement Element { get; }
    }

    public class Page : VisualElement, IElementConfiguration<Page>
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);
        /// <summary>
        /// Created with no property-changed callback, so setting IsBusy here only stores the value;
        /// in Xamarin.Forms a change to IsBusy on a page that is showing signals the platform to
        /// show or hide its activity indicator.
        /// </summary>
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));
        public static readonly BindableProperty BackgroundImageSourceProperty = BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(Page), null);
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page), null);

        ObservableCollection<ToolbarItem> _toolbarItems;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public ImageSource BackgroundImageSource { get => (ImageSource)GetValue(BackgroundImageSourceProperty); set => SetValue(BackgroundImageSourceProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }

        public IList<ToolbarItem> ToolbarItems
        {
            get
            {
                if (_toolbarItems == null)
                {
                    _toolbarItems = new ObservableCollection<ToolbarItem>();
                    _toolbarItems.CollectionChanged += (s, e) =>
                    {
                        foreach (ToolbarItem item in e.OldItems ?? Array.Empty<ToolbarItem>())
                            RemoveDependent(item);
                        foreach (ToolbarItem item in e.NewItems ?? Array.Empty<ToolbarItem>())
                            AddDependent(item);
                    };
                }
                return _toolbarItems;
            }
        }

        // True between SendAppearing and SendDisappearing.
        internal bool HasAppeared { get; private set; }

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        public IPlatformElementConfiguration<T, Page> On<T>() where T : IConfigPlatform => new PlatformElementConfiguration<T, Page>(this);

        public Task DisplayAlert(string title, string message, string cancel) =>
            DialogHost.Show("alert", title, message, new[] { cancel }, cancel).Result;

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            var answer = await DialogHost.Show("alert", title, message, new[] { accept, cancel }, cancel).Result;
            return answer != null && answer == accept;
        }

        /// <summary>
        /// The destruction and cancel labels are appended to the end of one button list here, and a
        /// null destruction stays in that list as a null entry; Xamarin.Forms hands the buttons,
        /// the destruction label and the cancel label to the platform separately.
        /// </summary>
        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            var all = (buttons ?? Array.Empty<string>()).Concat(new[] { destruction, cancel });
            return DialogHost.Show("actionsheet", title, null, all, cancel).Result;
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        // A modal page is popped by the back button; other pages leave it to their container.
        protected virtual bool OnBackButtonPressed()
        {
            if (ModalStack.Pages.LastOrDefault() != this)
                return false;
            Navigation.PopModalAsync();
            return true;
        }

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        public void SendAppearing()
        {
            if (HasAppeared)
                return;
            HasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            (this as IPageContainer<Page>)?.CurrentPage?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!HasAppeared)
                return;
            (this as IPageContainer<Page>)?.CurrentPage?.SendDisappearing();
            HasAppeared = false;
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The body is empty in this stub, so nothing is measured or arranged; in Xamarin.Forms
        /// this call lays out the page's content again at the page's current size.
        /// </summary>
        public void ForceLayout()
        {
        }
    }

    public class TemplatedPage : Page
    {
    }

    [ContentProperty("Content")]
    public class ContentPage : TemplatedPage
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) =>
            {
                ((Element)b).RemoveLogicalChild(o as Element);
                ((Element)b).InsertLogicalChild(0, n as Element);
            });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class NavigationPage : Page, IPageContainer<Page>
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(Page), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(Page), true);
        public static readonly BindableProperty BackButtonTitleProperty = BindableProperty.CreateAttached("BackButtonTitle", typeof(string), typeof(Page), null);
        public static readonly BindableProperty TitleViewProperty = BindableProperty.CreateAttached("TitleView", typeof(View), typeof(NavigationPage), null,
            propertyChanged: (b, o, n) =>
            {
                (b as Element)?.RemoveLogicalChild(o as Element);
                (b as Element)?.AddLogicalChild(n as Element);
            });
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);

        readonly List<Page> _stack = new List<Page>();
        Task _navigating = Task.CompletedTask;

        public NavigationPage()
        {
        }

        public NavigationPage(Page root)
        {
            Push(root);
        }

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Page CurrentPage => _stack.LastOrDefault();
        public Page RootPage => _stack.FirstOrDefault();
        public IReadOnlyList<Page> Pages => _stack.AsReadOnly();

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);
        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);
        public static bool GetHasBackButton(Page page) => (bool)page.GetValue(HasBackButtonProperty);
        public static void SetHasBackButton(Page page, bool value) => page.SetValue(HasBackButtonProperty, value);
        public static string GetBackButtonTitle(BindableObject page) => (string)page.GetValue(BackButtonTitleProperty);
        public static void SetBackButtonTitle(BindableObject page, string value) => page.SetValue(BackButtonTitleProperty, value);
        public static View GetTitleView(BindableObject bindable) => (View)bindable.GetValue(TitleViewProperty);
        public static void SetTitleView(BindableObject bindable, View value) => bindable.SetValue(TitleViewProperty, value);

        public Task PushAsync(Page page) => PushAsync(page, true);

        // The page on top disappears, then the pushed one appears (when this navigation page is showing).
        public Task PushAsync(Page page, bool animated) => Navigate(() =>
        {
            var previous = CurrentPage;
            Push(page);
            if (HasAppeared)
            {
                previous?.SendDisappearing();
                page.SendAppearing();
            }
            return page;
        }, false);

        public Task<Page> PopAsync() => PopAsync(true);

        // As on a device, the pop completes (the page leaves the stack) after the current turn of the UI loop.
        public Task<Page> PopAsync(bool animated) => Navigate(Pop, true);

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => Navigate(() =>
        {
            if (_stack.Count <= 1)
                return null;
            var top = CurrentPage;
            foreach (var page in _stack.Skip(1).ToList())
                Remove(page);
            if (HasAppeared)
            {
                top.SendDisappearing();
                CurrentPage.SendAppearing();
            }
            return top;
        }, true);

        // The navigations run one after the other, in the order they were asked for; a push with none before it at once.
        async Task<Page> Navigate(Func<Page> navigation, bool nextTurn)
        {
            var previous = _navigating;
            var done = new TaskCompletionSource<bool>();
            _navigating = done.Task;
            try
            {
                await previous;
                if (nextTurn)
                {
                    var turn = new TaskCompletionSource<bool>();
                    UiLoop.Post(() => turn.SetResult(true));
                    await turn.Task;
                }
                return navigation();
            }
            finally
            {
                done.SetResult(true);
            }
        }

        Page Pop()
        {
            if (_stack.Count <= 1)
                return null;
            var popped = CurrentPage;
            Remove(popped);
            if (HasAppeared)
            {
                popped.SendDisappearing();
                CurrentPage.SendAppearing();
            }
            return popped;
        }

        internal void InsertPageBefore(Page page, Page before)
        {
            int index = _stack.IndexOf(before);
            if (index < 0)
                throw new ArgumentException("before must be a child of the NavigationPage", nameof(before));
            if (_stack.Contains(page))
                throw new ArgumentException("Cannot insert page which is already in the navigation stack", nameof(page));
            _stack.Insert(index, page);
            AddLogicalChild(page);
        }

        internal void RemovePage(Page page)
        {
            if (page == CurrentPage)
            {
                if (_stack.Count <= 1)
                    throw new InvalidOperationException("Cannot remove root page when it is also the currently displayed page.");
                Pop();
                return;
            }
            if (!_stack.Contains(page))
                throw new ArgumentException("Page to remove must be contained on this Navigation Page", nameof(page));
            Remove(page);
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage?.SendBackButtonPressed() == true)
                return true;
            if (_stack.Count > 1)
            {
                PopAsync();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        void Push(Page page)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (_stack.Contains(page))
                throw new InvalidOperationException("Page must not already have a parent.");
            _stack.Add(page);
            AddLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
        }

        void Remove(Page page)
        {
            _stack.Remove(page);
            RemoveLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
        }
    }

    [ContentProperty("Children")]
    public abstract class MultiPage<T> : Page, IPageContainer<T> where T : Page
    {
        readonly ObservableCollection<T> _children = new ObservableCollection<T>();
        T _currentPage;

        protected MultiPage()
        {
            _children.CollectionChanged += (s, e) =>
            {
                foreach (T page in e.OldItems ?? Array.Empty<T>())
                    RemoveLogicalChild(page);
                foreach (T page in e.NewItems ?? Array.Empty<T>())
                    AddLogicalChild(page);
                if (_currentPage == null || !_children.Contains(_currentPage))
                    CurrentPage = _children.FirstOrDefault();
            };
        }

        public IList<T> Children => _children;

        // The page shown; when this page is showing, the old one disappears and the new one appears.
        public T CurrentPage
        {
            get => _currentPage;
            set
            {
                if (_currentPage == value)
                    return;
                var previous = _currentPage;
                OnPropertyChanging();
                _currentPage = value;
                if (HasAppeared)
                {
                    previous?.SendDisappearing();
                    value?.SendAppearing();
                }
                OnPropertyChanged();
                OnCurrentPageChanged();
            }
        }

        public event EventHandler CurrentPageChanged;

        protected virtual void OnCurrentPageChanged() => CurrentPageChanged?.Invoke(this, EventArgs.Empty);
    }

    public class TabbedPage : MultiPage<Page>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty UnselectedTabColorProperty = BindableProperty.Create(nameof(UnselectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Color SelectedTabColor { get => (Color)GetValue(SelectedTabColorProperty); set => SetValue(SelectedTabColorProperty, value); }
        public Color UnselectedTabColor { get => (Color)GetValue(UnselectedTabColorProperty); set => SetValue(UnselectedTabColorProperty, value); }
    }

    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        IReadOnlyList<Page> NavigationStack { get; }
        void InsertPageBefore(Page page, Page before);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        void RemovePage(Page page);
    }

    // The modal pages of the application, above its MainPage.
    static class ModalStack
    {
        public static readonly List<Page> Pages = new List<Page>();

        public static Page Top => Pages.LastOrDefault() ?? Application.Current?.MainPage;

        public static void Push(Page page)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            var previous = Top;
            Pages.Add(page);
            if (Application.Current != null)
                Application.Current.AddLogicalChild(page);
            previous?.SendDisappearing();
            page.SendAppearing();
        }

        public static Page Pop()
        {
            if (Pages.Count == 0)
                throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
            var popped = Pages[Pages.Count - 1];
            Pages.RemoveAt(Pages.Count - 1);
            popped.SendDisappearing();
            Application.Current?.RemoveLogicalChild(popped);
            Top?.SendAppearing();
            return popped;
        }

        public static void Clear()
        {
            for (int i = Pages.Count - 1; i >= 0; i--)
            {
                var page = Pages[i];
                Pages.RemoveAt(i);
                page.SendDisappearing();
                Application.Current?.RemoveLogicalChild(page);
            }
        }
    }

    // An element's navigation: the nearest NavigationPage above it, and the application's modal stack.
    sealed class NavigationProxy : INavigation
    {
        readonly Element _owner;

        public NavigationProxy(Element owner)
        {
            _owner = owner;
        }

        public IReadOnlyList<Page> ModalStack => Xamarin.Forms.ModalStack.Pages.AsReadOnly();

        public IReadOnlyList<Page> NavigationStack
        {
            get
            {
                var navigation = FindNavigationPage();
                if (navigation != null)
                    return navigation.Pages;
                Page top = null;
                for (var element = _owner; element != null; element = element.Parent)
                    if (element is Page page)
                        top = page;
                return top == null ? Array.Empty<Page>() : new[] { top };
            }
        }

        public void InsertPageBefore(Page page, Page before) => Required().InsertPageBefore(page, before);
        public Task<Page> PopAsync() => Required().PopAsync(true);
        public Task<Page> PopAsync(bool animated) => Required().PopAsync(animated);
        public Task PopToRootAsync() => Required().PopToRootAsync(true);
        public Task PopToRootAsync(bool animated) => Required().PopToRootAsync(animated);
        public Task PushAsync(Page page) => Required().PushAsync(page, true);
        public Task PushAsync(Page page, bool animated) => Required().PushAsync(page, animated);
        public void RemovePage(Page page) => Required().RemovePage(page);
        public Task<Page> PopModalAsync() => Task.FromResult(Xamarin.Forms.ModalStack.Pop());
        public Task<Page> PopModalAsync(bool animated) => PopModalAsync();
        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            Xamarin.Forms.ModalStack.Push(page);
            return Task.CompletedTask;
        }

        NavigationPage FindNavigationPage()
        {
            for (var element = _owner; element != null; element = element.Parent)
                if (element is NavigationPage navigation)
                    return navigation;
            return null;
        }

        NavigationPage Required() => FindNavigationPage()
            ?? throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    public sealed class iOS : IConfigPlatform
    {
    }
}

namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific
{
    using FormsElement = Xamarin.Forms.Page;

    public static class Page
    {
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.Create("UseSafeArea", typeof(bool), typeof(FormsElement), false);

        public static bool GetUseSafeArea(BindableObject element) => (bool)element.GetValue(UseSafeAreaProperty);

        public static void SetUseSafeArea(BindableObject element, bool value) => element.SetValue(UseSafeAreaProperty, value);

        public static IPlatformElementConfiguration<iOS, FormsElement> SetUseSafeArea(this IPlatformElementConfiguration<iOS, FormsElement> config, bool value)
        {
            SetUseSafeArea(config.Element, value);
            return config;
        }

        public static bool UsingSafeArea(this IPlatformElementConfiguration<iOS, FormsElement> config) => GetUseSafeArea(config.Element);
    }
}
