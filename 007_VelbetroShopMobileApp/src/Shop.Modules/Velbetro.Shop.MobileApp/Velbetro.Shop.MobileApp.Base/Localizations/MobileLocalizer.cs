using System.Globalization;

namespace Velbetro.Shop.MobileApp.Localizations
{
    /// <summary>
    /// The app's strings by key from code: <c>MobileLocalizer.Instance.GetString(key)</c>, and
    /// <c>MobileLocalizer.Current.Key</c> for the keys read as properties.
    /// </summary>
    public class MobileLocalizer
    {
        public static MobileLocalizer Instance { get; } = new MobileLocalizer();

        public static MobileLocalizer Current => Instance;

        public string RewardDetailPage_Title_ReceiveAll => GetString(nameof(RewardDetailPage_Title_ReceiveAll));

        public string RewardDetailPage_Title_TargetReward => GetString(nameof(RewardDetailPage_Title_TargetReward));

        public string RewardDetailPage_LabelText_GainTarget => GetString(nameof(RewardDetailPage_LabelText_GainTarget));

        /// <summary>
        /// Gets the string of <paramref name="key"/> in the current UI culture, or the key itself when there is none.
        /// </summary>
        public string GetString(string key)
        {
            return MobileResources.ResourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
