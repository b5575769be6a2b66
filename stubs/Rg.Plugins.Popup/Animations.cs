// Headless stand-in for Rg.Plugins.Popup, written from the app's uses: popup animations, as the app's
// XAML sets them on PopupPage.Animation (the app's own Animations.PopupMoveAnimation derives from
// BaseAnimation). Nothing is drawn here, so an animation only carries its settings.
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    // Where a popup comes from and goes to.
    public enum MoveAnimationOptions
    {
        /// <summary>
        /// Only Center here; the library also has Left, Right, Top, Bottom.
        /// </summary>
        Center
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public abstract class BaseAnimation
    {
        // Milliseconds.
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        // Whether the dimmed background fades in and out with the popup.
        public bool HasBackgroundAnimation { get; set; }
    }

    public class ScaleAnimation : BaseAnimation
    {
        // The popup's scale when it starts coming in and when it has gone out.
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
    }
}
