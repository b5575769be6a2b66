/*
 * Obtains a device location through Xamarin.Essentials and reverse-geocodes it into a
 * LocationdAddressInfo. When the platform exception message contains "grpc failed", the code turns
 * to GoogleHttpApiHelper for the position or address. Other failures show alerts through the view
 * model's DialogService when one exists. GetAddressAutoLocation chains GetFastLocation and
 * GetAddressByPosition. Results without a usable address keep Longitude at 500, which IsValid
 * treats as invalid.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ValleLia.Mobile.Forms.ViewModels;
using Xamarin.Essentials;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// 地理位置帮助类
    /// </summary>
    public static class LocationHelper
    {
        /// <summary>
        /// 获取缓存地址
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static async Task<Location> GetLastLocation(ViewModelBase vm)
        {
            Location location = null;
            // A null view model means no dialog service, so failures give no alert and just leave
            // the result null.
            var dialogService = vm?.DialogService;

            try
            {
                location = await Geolocation.GetLastKnownLocationAsync();
            }
            catch (FeatureNotSupportedException)
            {
                dialogService?.Alert(MobileResources.GpsUnSupport);
            }
            catch (FeatureNotEnabledException)
            {
                dialogService?.Alert(MobileResources.GpsDisable);
            }
            catch (PermissionException)
            {
                dialogService?.Alert(MobileResources.GpsPermission);
            }
            catch (Exception e)
            {
                // This message routes to the HTTP fallback and shows no alert.
                if (e.Message.Contains("grpc failed"))
                {
                    location = await GoogleHttpApiHelper.GetPosition();
                }
                else if (dialogService != null)
                {
                    await dialogService.AlertAsync(MobileResources.GetLocationFailed);
                }
            }

            // The result is null when there is no cached fix or any handled failure occurred.
            return location;
        }

        /// <summary>
        /// 获取当前地址
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static async Task<Location> GetLocation(ViewModelBase vm)
        {
            Location location = null;
            var dialogService = vm?.DialogService;

            try
            {
                // Asks for high accuracy and waits at most 20 seconds.
                var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(20));
                location = await Geolocation.GetLocationAsync(request);
            }
            catch (FeatureNotSupportedException)
            {
                dialogService?.Alert(MobileResources.GpsUnSupport);
            }
            catch (FeatureNotEnabledException)
            {
                dialogService?.Alert(MobileResources.GpsDisable);
            }
            catch (PermissionException)
            {
                dialogService?.Alert(MobileResources.GpsPermission);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("grpc failed"))
                {
                    // Matches GetLastLocation's handling: the HTTP lookup replaces the platform
                    // result.
                    location = await GoogleHttpApiHelper.GetPosition();
                }
                else
                {
                    // Any other failure falls back to the cached location, which may raise its own
                    // alert.
                    location = await GetLastLocation(vm);
                }
            }

            return location;
        }

        /// <summary>
        /// 通过定位获取地址信息
        /// </summary>
        /// <param name="location"></param>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static async Task<LocationdAddressInfo> GetAddressByPosition(Location location, ViewModelBase vm)
        {
            // Longitude 500 marks the result invalid for IsValid until a placemark or fallback
            // replaces it.
            var result = new LocationdAddressInfo
            {
                Longitude = 500
            };
            var dialogService = vm?.DialogService;

            try
            {
                var placeMarks = await Geocoding.GetPlacemarksAsync(location);
                // Only the first placemark is used, and a null list is treated like an empty one.
                var pl = placeMarks?.FirstOrDefault();

                if (pl != null)
                {
                    // Address joins the parts without separators, so "A", "B", "C", "D", "E"
                    // become "ABCDE". SubThoroughfare appears only there.
                    result = new LocationdAddressInfo
                    {
                        Province = pl.AdminArea,
                        City = pl.Locality,
                        District = pl.SubLocality,
                        Street = pl.Thoroughfare,
                        Latitude = location.Latitude,
                        Longitude = location.Longitude,
                        Address = $"{pl.AdminArea}{pl.Locality}{pl.SubLocality}{pl.Thoroughfare}{pl.SubThoroughfare}"
                    };
                }
                else
                {
                    // Longitude stays 500, so IsValid is false even though ErrInfo is set.
                    result.ErrInfo = MobileResources.GetLocationFailed;
                }
            }
            catch (FeatureNotSupportedException)
            {
                result.ErrInfo = MobileResources.GpsUnSupport;
                dialogService?.Alert(MobileResources.GpsUnSupport);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("grpc failed"))
                {
                    // The HTTP result replaces the whole object, including its coordinates and
                    // validity.
                    result = await GoogleHttpApiHelper.GetAddressInfo(location.Latitude, location.Longitude);
                }
                else
                {
                    // The raw exception message is carried back, and the result stays marked
                    // invalid.
                    result.ErrInfo = e.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// 获取快速地理位置
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static async Task<Location> GetFastLocation(ViewModelBase vm)
        {
            Location location = null;

            try
            {
                // Cheapest source first: the cached fix, then a fresh fix, then the HTTP lookup,
                // each tried only while the location is still null.
                location = await GetLastLocation(vm);

                if (location == null)
                {
                    location = await GetLocation(vm);
                }

                if (location == null)
                {
                    location = await GoogleHttpApiHelper.GetPosition();
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, so callers get whatever was found before the failure, or
            // null.
            return location;
        }

        /// <summary>
        /// 获取地址自动定位
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public static async Task<LocationdAddressInfo> GetAddressAutoLocation(ViewModelBase vm)
        {
            // This sentinel is returned unchanged when no location source succeeds.
            var locationInfo = new LocationdAddressInfo
            {
                Longitude = 500
            };

            var location = await GetFastLocation(vm);
            if (location != null)
            {
                // The address result replaces the sentinel, though it may still carry Longitude
                // 500 and an ErrInfo.
                locationInfo = await GetAddressByPosition(location, vm);
            }

            return locationInfo;
        }
    }
}
