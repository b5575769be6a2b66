using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The row of photos added to a form (e.g. the register form's shop and licence photos), each shown by the item template.
    /// </summary>
    public class Upload : CollectionView
    {
    }
}
