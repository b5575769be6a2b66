using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The notice at the foot of an empty list (e.g. "No records"), centred and grey.
    /// </summary>
    public class NoRecordIndicator : Label
    {
        public NoRecordIndicator()
        {
            HorizontalTextAlignment = TextAlignment.Center;
            TextColor = Color.Gray;
            Margin = new Thickness(20);
        }
    }
}
