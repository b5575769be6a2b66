using Xamarin.Forms;

namespace ValleLia.Xamarin.Controls
{
    /// <summary>
    /// The tab host: one navigation page per tab. Switching tabs sends Disappearing to the page on top of the tab
    /// left and Appearing to the one on top of the tab shown; a <see cref="TabPage"/> hides and shows on them.
    /// </summary>
    public class MultiNavigationPages : MultiPage<NavigationPage>
    {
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
    }
}
