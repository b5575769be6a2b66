/*
 * Requests the channel list as a List<ChannelResult>, with agencyId as the whole payload. Here the
 * constructor is declared before the Url override.
 */
using System.Collections.Generic;
using ValleLia.Api.Client;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Request.Account
{
    /// <summary>
    /// 获取渠道代码
    /// </summary>
    public class GetChannelListRequest : ClientRequest<List<ChannelResult>>
    {
        /// <inheritdoc />
        public GetChannelListRequest(long agencyId)
        {
            Data = agencyId;
        }

        /// <inheritdoc />
        public override string Url => "/Register/GetChannels";
    }
}
