namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A multi-line text box with the app's look (e.g. the register form's notes); <see cref="ExtEditor"/> is one too.
    /// </summary>
    public class Editor : Xamarin.Forms.Editor
    {
    }
}
