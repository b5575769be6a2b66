/*
 * Reads and writes three app-wide objects (the user info, the channel and the customer info) in
 * the Xamarin.Forms Application.Current.Properties dictionary, each under its own key. Setters
 * store the value and then await SavePropertiesAsync to persist it. Getters return null when the
 * key is absent or when the stored value is not of the expected type. Application.Current must
 * exist before any call.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Data.Models;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public class PropertyHelper
    {
        public static AppUserInfo GetAppUserInfo()
        {
            if (!Application.Current.Properties.ContainsKey(nameof(AppUserInfo)))
            {
                return null;
            }

            // The is pattern also fails on a stored null, so a value set with SetAppUserInfo(null)
            // reads back as null.
            if (Application.Current.Properties[nameof(AppUserInfo)] is AppUserInfo user)
            {
                return user;
            }

            return null;
        }

        public static async Task SetAppUserInfo(AppUserInfo user)
        {
            Application.Current.Properties[nameof(AppUserInfo)] = user;
            await Application.Current.SavePropertiesAsync();
        }

        public static ChannelResult GetChannel()
        {
            if (!Application.Current.Properties.ContainsKey("Channel"))
            {
                return null;
            }

            if (Application.Current.Properties["Channel"] is ChannelResult channel)
            {
                return channel;
            }

            return null;
        }
        public static async Task SetChannelInfo(ChannelResult channel)
        {
            // Writes under the literal "Channel" key, which must match the key that GetChannel
            // reads.
            Application.Current.Properties["Channel"] = channel;
            await Application.Current.SavePropertiesAsync();
        }

        public static CustomerInfoModel GetCustomerInfo()
        {
            if (!Application.Current.Properties.ContainsKey(nameof(CustomerInfoModel)))
            {
                return null;
            }

            if (Application.Current.Properties[nameof(CustomerInfoModel)] is CustomerInfoModel viewModel)
            {
                return viewModel;
            }

            return null;
        }

        public static async Task SetCustomerInfoAsync(CustomerInfoModel viewModel)
        {
            Application.Current.Properties[nameof(CustomerInfoModel)] = viewModel;
            await Application.Current.SavePropertiesAsync();
        }
    }
}
