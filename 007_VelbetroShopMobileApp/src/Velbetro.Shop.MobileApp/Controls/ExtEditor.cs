namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// A multi-line text box with the app's look (e.g. an evaluation's text).
    /// </summary>
    public class ExtEditor : Editor
    {
    }
}
