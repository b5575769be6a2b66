/*
 * Calls two Google web services over HTTP: one estimates the device position, the other turns
 * coordinates into province, city and district names plus a formatted address. The two methods
 * share no state, and each builds its own HttpClient with a 20-second timeout. A non-OK reply or
 * any exception is swallowed and leaves the default result, so callers must check for null or
 * empty fields. GooglePosition is the JSON shape the geolocation reply is read into.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Essentials;

namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// Google HTTP API 调取类
    /// </summary>
    public static class GoogleHttpApiHelper
    {
        /// <summary>
        /// Address-component type tags matched in GetAddressInfo: the top administrative level
        /// fills Province, locality fills City, and sublocality fills District.
        /// </summary>
        static string provinceType = "administrative_area_level_1";
        static string cityType = "locality";
        static string districtType = "sublocality";

        /// <summary>
        /// 获取地理位置类
        /// </summary>
        /// <returns></returns>
        public static async Task<Location> GetPosition()
        {
            // Stays null on a non-OK status, on an exception, or when the reply lacks a Location
            // object, because that null dereference while mapping is caught below.
            Location result = null;

            var url = "https://www.googleapis.com/geolocation/v1/geolocate?key=YOUR_GOOGLE_MAPS_API_KEY";
            using (var client = new System.Net.Http.HttpClient() { Timeout = TimeSpan.FromSeconds(20) })
            {
                try
                {
                    // Posts with no request body; a null response fails the ?. check the same way
                    // a non-OK status does.
                    var response = await client.PostAsync(url, null);
                    if (response?.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var googlePosition = JsonConvert.DeserializeObject<GooglePosition>(content);
                        if (googlePosition != null)
                        {
                            result = new Location()
                            {
                                Longitude = googlePosition.Location.Lng,
                                Latitude = googlePosition.Location.Lat,
                                Altitude = googlePosition.Location.Alt,
                            };
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// 获取地址信息
        /// </summary>
        /// <param name="latitude">维度</param>
        /// <param name="longitude">经度</param>
        /// <returns></returns>
        public static async Task<LocationdAddressInfo> GetAddressInfo(double latitude, double longitude)
        {
            // Coordinates are set before the request so the caller gets them back even when the
            // lookup fails and every name field stays null.
            var result = new LocationdAddressInfo
            {
                Longitude = longitude,
                Latitude = latitude,
            };

            // Invariant culture keeps a dot as the decimal separator (1.5, not 1,5 under
            // comma-decimal cultures), so the comma between latitude and longitude stays
            // unambiguous.
            var url = $"https://maps.googleapis.com/maps/api/geocode/json?latlng={latitude.ToString(CultureInfo.InvariantCulture)},{longitude.ToString(CultureInfo.InvariantCulture)}&key=YOUR_GOOGLE_MAPS_API_KEY";
            using (var client = new System.Net.Http.HttpClient() { Timeout = TimeSpan.FromSeconds(20) })
            {
                try
                {
                    var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, url);
                    // Asks the service for names in the language given by this header.
                    request.Headers.Add("accept-language", "id-ID");
                    var response = await client.SendAsync(request);
                    if (response?.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var googleAddress = JsonConvert.DeserializeObject<Modles.GoogleAddress>(content);
                        if (googleAddress?.Results != null)
                        {
                            // Scans results in order and fills in each name from the first result
                            // that has it; the ?? keeps an earlier value when a later result lacks
                            // that component. For example, if result 1 has province and city and
                            // result 2 adds a district, the loop stops after result 2. If no
                            // result ever has all three, every result is visited.
                            foreach (var item in googleAddress.Results)
                            {
                                var province = item.AddressComponents.FirstOrDefault(x => x.Types.Contains(provinceType));
                                result.Province = province?.ShortName ?? result.Province;

                                var city = item.AddressComponents.FirstOrDefault(x => x.Types.Contains(cityType));
                                result.City = city?.ShortName ?? result.City;

                                var district = item.AddressComponents.FirstOrDefault(x => x.Types.Contains(districtType));
                                result.District = district?.ShortName ?? result.District;

                                // Overwritten on every pass, so the address comes from the last
                                // result visited, which need not be the one that supplied the
                                // province.
                                result.Address = item.FormattedAddress;

                                if (!string.IsNullOrWhiteSpace(result.Province) &&
                                    !string.IsNullOrWhiteSpace(result.City) &&
                                    !string.IsNullOrWhiteSpace(result.District))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Google 地址
    /// </summary>
    public class GooglePosition
    {
        /// <summary>
        /// 地理位置信息
        /// </summary>
        public LocationInfo Location { get; set; }
        /// <summary>
        /// 准确性
        /// </summary>
        public double Accuracy { get; set; }

        /// <summary>
        /// 地理位置信息
        /// </summary>
        public class LocationInfo
        {
            /// <summary>
            /// 维度
            /// </summary>
            public double Lat { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            public double Lng { get; set; }
            /// <summary>
            /// 海拔
            /// </summary>
            public double Alt { get; set; }
        }
    }
}
