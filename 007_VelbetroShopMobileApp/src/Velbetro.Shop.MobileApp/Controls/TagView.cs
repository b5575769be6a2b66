using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A small tag with a short text on its background colour (e.g. "Limited" on a cart line).
    /// </summary>
    public class TagView : Label
    {
    }
}
