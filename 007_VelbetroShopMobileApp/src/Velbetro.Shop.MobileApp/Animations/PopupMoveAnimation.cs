using Rg.Plugins.Popup.Animations;

namespace Velbetro.Shop.MobileApp.Animations
{
    /// <summary>
    /// The app's popup animation: the popup moves in from PositionIn and out to PositionOut, in 300 ms unless
    /// the XAML sets the durations.
    /// </summary>
    public class PopupMoveAnimation : BaseAnimation
    {
        public PopupMoveAnimation()
        {
            DurationIn = 300;
            DurationOut = 300;
        }
    }
}
