/*
 * Contend order input: the inherited template fields plus the id of a vehicle.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class ContendOrderParameter : ContendOrderTemplate
{
    public long VehicleId { get; set; }
}
