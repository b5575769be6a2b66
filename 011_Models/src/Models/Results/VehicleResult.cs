using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    /// <summary>
    /// Vehicle output: template fields plus the driver certificate, driver name, a standard
    /// dimensions string and standard bulk as a double.
    /// </summary>
    public class VehicleResult : VehicleTemplate
    {
        public DriverCertificateResult Certificate { get; set; }
        public string DriverName { get; set; }
        public string StandardLWH { get; set; }
        public double StandardBulk { get; set; }
    }
}
