using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class RewardDetailPage
    {
        /// <summary>
        /// Gets the template of a rule (AccumulationRuleViewModel): its target, whether it is reached, and its gifts.
        /// </summary>
        public DataTemplate RuleTemplate => CreateRewardItemTemplate();

        /// <summary>
        /// Gets the template of a product that counts (AccumulationJoinProductResult): its name and SKU.
        /// </summary>
        public DataTemplate SkuNameTemplate => CreateSkuNameTemplate();
    }
}
