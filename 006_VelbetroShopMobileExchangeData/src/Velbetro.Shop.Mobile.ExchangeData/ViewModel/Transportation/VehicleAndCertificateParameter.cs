/*
 * Wraps one vehicle parameter and one driver certificate parameter into a single request.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.Mobile.ExchangeData.Transportation
{
    public class VehicleAndCertificateParameter
    {
        public VehicleParameter Vehicle { get; set; }

        public DriverCertificateParameter Certificate { get; set; }
    }
}
