/*
 * Requests a List<GroupVarietyResult> from /ProductGroup/GetSubGroupVarietyList. The query
 * constructor stores a SubGroupVarietyListQuery as Data, and the other constructor builds that
 * query.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Category
{
    public class GetSecondaryCategoryListRequest : ClientRequest<List<GroupVarietyResult>>
    {
        /// <inheritdoc />
        public override string Url => "/ProductGroup/GetSubGroupVarietyList";

        /// <summary>
        /// Only pid is required. For example, (7) gives Pid 7, AgencyId 0, ChannelId 0 and
        /// IsSwitchAgency false, and then chains to the query constructor, which sets Data.
        /// </summary>
        public GetSecondaryCategoryListRequest(long pid,
            long agencyId = 0,
            long channelId = 0, bool isSwitchAgency = false) : this(new SubGroupVarietyListQuery
            {
                Pid = pid,
                AgencyId = agencyId,
                ChannelId = channelId,
                IsSwitchAgency=isSwitchAgency
            })
        {
        }

        public GetSecondaryCategoryListRequest(SubGroupVarietyListQuery query)
        {
            Data = query;
        }
    }
}
