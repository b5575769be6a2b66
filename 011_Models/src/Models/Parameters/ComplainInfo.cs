/*
 * Complaint input model that adds nothing to ComplainTemplate; its empty public constructor only
 * keeps it constructible.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class ComplainInfo :ComplainTemplate
    {
        public ComplainInfo()
        {

        }
    }
}
