/*
 * Supplies this app's resource strings to the shared localizer base by overriding its lazy
 * ResourceManager property with MobileResources.ResourceManager.
 */
using ValleLia.Mobile.Forms.Extensions;
using System;
using System.Resources;

namespace Velbetro.Shop.MobileApp.Localizations
{
    /// <summary>
    /// 本地化代理.
    /// </summary>
    public class MobileLocalizerExtension : LocalizerBaseExtension
    {
        /// <summary>
        /// 初始化本地化代理.
        /// </summary>
        public MobileLocalizerExtension()
        {
        }

        /// <inheritdoc/>
        protected override Lazy<ResourceManager> ResourceManager => new System.Lazy<System.Resources.ResourceManager>(() =>
        {
            // Each read of the property builds a new Lazy, so this delegate runs once per read
            // rather than once per extension instance.
            return MobileResources.ResourceManager;
        });
    }
}
