using System.Threading.Tasks;
using Xamarin.Forms;

namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// A page at the root of one of the tab host's tabs (<see cref="MultiNavigationPages"/>), told when its tab is
    /// shown or left.
    /// </summary>
    public class TabPage : ContentPage
    {
        public static readonly BindableProperty ItemViewProperty = BindableProperty.Create(nameof(ItemView), typeof(View), typeof(TabPage), null);

        /// <summary>
        /// Gets or sets the view that stands for the page's items.
        /// </summary>
        public View ItemView
        {
            get => (View)GetValue(ItemViewProperty);
            set => SetValue(ItemViewProperty, value);
        }

        /// <summary>
        /// Gets or sets whether the page is a tab of the tab host (the default). Nothing reads it: the cart page sets
        /// it false when used outside the tab host, and the page is shown and hidden as it appears and disappears either way.
        /// </summary>
        public bool Initializing { get; set; } = true;

        /// <summary>
        /// Called when the page is shown (its tab is shown, or it appears); a page that overrides OnAppearing calls it.
        /// </summary>
        public virtual Task OnShowing()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the page is hidden (its tab is left, or it disappears).
        /// </summary>
        public virtual Task OnHiding()
        {
            return Task.CompletedTask;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await OnShowing();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            await OnHiding();
        }
    }
}
