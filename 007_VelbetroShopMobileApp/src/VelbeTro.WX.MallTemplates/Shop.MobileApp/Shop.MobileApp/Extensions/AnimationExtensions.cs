/*
 * Bounces a visual element up and back twice, the second hop half as high: with the default 15 it
 * rises 15, returns, rises 7.5, returns, each leg 250 ms.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class AnimationExtensions
    {
        public static async Task Spring(this VisualElement self, double distance = 15)
        {
            // Skipped while a translation is already running, so repeated calls do not stack.
            if (!self.AnimationIsRunning(nameof(ViewExtensions.TranslateTo)))
            {
                await self.TranslateTo(0, -distance, 250, Easing.CubicOut);
                await self.TranslateTo(0, 0, 250, Easing.CubicIn);
                await self.TranslateTo(0, -distance / 2, 250, Easing.CubicOut);
                await self.TranslateTo(0, 0, 250, Easing.CubicIn);
            }
        }
    }
}
