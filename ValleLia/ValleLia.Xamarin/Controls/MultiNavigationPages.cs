using Xamarin.Forms;

namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// The tab host: one navigation page per tab. Switching tabs sends Disappearing and Appearing to the pages of
    /// the tabs left and shown, and calls OnHiding and OnShowing on the <see cref="TabPage"/> at their roots.
    /// </summary>
    public class MultiNavigationPages : MultiPage<NavigationPage>
    {
        private NavigationPage _shown;

        /// <summary>
        /// Gets the navigation of the tab shown.
        /// </summary>
        public new INavigation Navigation => CurrentPage?.Navigation ?? base.Navigation;

        /// <summary>
        /// Shows the tab at <paramref name="index"/>.
        /// </summary>
        public void SetCurrent(int index)
        {
            CurrentPage = Children[index];
        }

        protected override async void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            var left = _shown;
            _shown = CurrentPage;
            // The first tab set while the host is built is not a switch.
            if (left == null || left == _shown)
            {
                return;
            }

            if (left.RootPage is TabPage hidden)
            {
                await hidden.OnHiding();
            }
            if (_shown?.RootPage is TabPage shown)
            {
                await shown.OnShowing();
            }
        }
    }
}
