/*
 * Requests category data as a MallGroupInfoResult. Both constructors end with a MallGroupInfoQuery
 * in Data: one takes the query ready-made and the other assembles it.
 */
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;

namespace Velbetro.Shop.MobileApp.Request.Category
{
    public class GetPrimaryCategoryListRequest : ClientRequest<MallGroupInfoResult>
    {
        /// <inheritdoc />
        public override string Url => "/ProductGroup/GetMallGroupInfo";

        public GetPrimaryCategoryListRequest(MallGroupInfoQuery query)
        {
            Data = query;
        }

        /// <summary>
        /// Only mallType is required. For example, (mallType, agencyId: 5) yields HeadCId 0,
        /// BranchCId 0, AgencyId 5, ChannelId 0 and IsSwitchAgency false, and then chains to the
        /// query constructor.
        /// </summary>
        public GetPrimaryCategoryListRequest(EMallType mallType,
            long headCompanyId = 0,
            long branchCompanyId = 0,
            long agencyId = 0,
            long channelId = 0,
            bool isSwitchAgency = false) : this(new MallGroupInfoQuery
            {
                MallType = mallType,
                HeadCId = headCompanyId,
                BranchCId = branchCompanyId,
                AgencyId = agencyId,
                ChannelId = channelId,
                IsSwitchAgency = isSwitchAgency
            })
        {
        }
    }
}
