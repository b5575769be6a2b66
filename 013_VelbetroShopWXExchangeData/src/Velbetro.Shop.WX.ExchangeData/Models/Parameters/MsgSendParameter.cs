/*
 * Extends the send template with target open ids and branch and agency names.
 */
using System.Collections.Generic;
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class MsgSendParameter : MsgSendTemplate
    {
        public List<string> OpenIds { get; set; }
        public string BranchName { get; set; }
        public string AgencyName { get; set; }

        /// <summary>
        /// OpenIds starts empty, so callers can add ids without a null check.
        /// </summary>
        public MsgSendParameter()
        {
            OpenIds = new List<string>();
        }
    }
}
