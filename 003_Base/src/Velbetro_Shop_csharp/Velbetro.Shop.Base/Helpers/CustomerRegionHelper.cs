/*
 * Loads lists of administrative regions for a language from JSON files in the application's States
 * folder, and keeps each list in a static cache keyed by language. GetLocalizeRegions checks the
 * cache under a lock and, on a miss, calls GetRegions. GetRegions reads states.{language}.json, or
 * falls back to states.id.json under the key "id". The key returned tells the caller which
 * language was actually loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace Velbetro.Shop.Base.Helpers
{
    public class CustomerRegionHelper
    {
        /// <summary>
        /// Shared by all threads for the life of the process and never cleared. GetLocalizeRegions
        /// locks on this dictionary before every read or write.
        /// </summary>
        private static Dictionary<string,IReadOnlyList<CustomerRegion>> Regions { get; }
        static CustomerRegionHelper()
        {
            Regions = new Dictionary<string, IReadOnlyList<CustomerRegion>>();
        }

        public static KeyValuePair<string,IReadOnlyList<CustomerRegion>> GetLocalizeRegions(string acceptLanguage,bool ifNotExistsGetDefault = true)
        {
            lock (Regions)
            {
                if(Regions.ContainsKey(acceptLanguage))
                {
                    return new KeyValuePair<string, IReadOnlyList<CustomerRegion>>(acceptLanguage, Regions[acceptLanguage]); 
                }
                // On the fallback path the key comes back as "id", not the requested language. A
                // request for "fr" with no file is cached under "id", so each later "fr" request
                // misses the cache and checks the disk again.
                var regions = GetRegions(acceptLanguage, ifNotExistsGetDefault);
                // The key may differ from acceptLanguage and may already be cached, and
                // Dictionary.Add throws on a duplicate key.
                if (!Regions.ContainsKey(regions.Key))
                    Regions.Add(regions.Key, regions.Value);
                return regions;
            }
        }

        private static KeyValuePair<string, IReadOnlyList<CustomerRegion>> GetRegions(string acceptLanguage, bool ifNotExistsGetDefault = true)
        {
            KeyValuePair<string, IReadOnlyList<CustomerRegion>> regions = new KeyValuePair<string, IReadOnlyList<CustomerRegion>>();
            // For example, "en" resolves to BaseDirectory/States/states.en.json.
            var regionFilePath = Path.Combine(AppContext.BaseDirectory, "States", $"states.{acceptLanguage}.json");
            if (!File.Exists(regionFilePath))
            {
                if (ifNotExistsGetDefault)
                {
                    regionFilePath = Path.Combine(AppContext.BaseDirectory, "States", $"states.id.json");
                    using (var res = new StreamReader(regionFilePath, System.Text.Encoding.UTF8))
                    {
                        var regionList = JsonConvert.DeserializeObject<List<CustomerRegion>>(res.ReadToEnd());
                        regions = new KeyValuePair<string, IReadOnlyList<CustomerRegion>>("id", regionList);
                    }
                    return regions;
                }
                else
                {
                    // This empty list is cached under the requested key, so later calls return it
                    // without checking for the file again.
                    return new KeyValuePair<string, IReadOnlyList<CustomerRegion>>(acceptLanguage, new List<CustomerRegion>());
                }
            }
            else
            {
                using (var res = new StreamReader(regionFilePath, System.Text.Encoding.UTF8))
                {
                    var regionList = JsonConvert.DeserializeObject<List<CustomerRegion>>(res.ReadToEnd());
                    regions = new KeyValuePair<string, IReadOnlyList<CustomerRegion>>(acceptLanguage, regionList);
                }

                return regions;
            }
        }
    }

    public class CustomerRegion
    {
        /// <summary>
        /// Kode PROVINSI.KOTA/KECAMATAN.KELURAHAN
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Kode PROVINSI/KOTA/KECAMATAN/KELURAHAN
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        /*
            1: province;
            2: city;
            3: district;
            4: sub-district;
        */
        public int Type { get; set; }
    }
}
