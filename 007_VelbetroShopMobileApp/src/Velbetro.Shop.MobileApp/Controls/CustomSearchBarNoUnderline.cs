namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A search bar drawn without the platform's underline (the address search's box).
    /// </summary>
    public class CustomSearchBarNoUnderline : Xamarin.Forms.SearchBar
    {
    }
}
