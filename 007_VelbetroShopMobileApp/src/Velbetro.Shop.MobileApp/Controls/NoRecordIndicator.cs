using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// Says that a list has no records (its Text), in place of the empty list.
    /// </summary>
    public class NoRecordIndicator : Label
    {
        public NoRecordIndicator()
        {
            HorizontalOptions = LayoutOptions.Center;
        }
    }
}
