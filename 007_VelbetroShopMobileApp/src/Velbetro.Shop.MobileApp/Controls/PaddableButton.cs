using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A button whose padding and corner radius the app sets (a button's own Padding and CornerRadius).
    /// </summary>
    public class PaddableButton : Button
    {
    }
}
