/*
 * Holds two lists for test data: UserResult entries with a user name, mobile, agency ID and name,
 * and IdResult entries that pair an agency ID with a channel ID.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class TestDataResult
    {
        public List<UserResult> UserResults { get; set; }
        public List<IdResult> IdResults { get; set; }
    }

    public class IdResult
    {
        public long AgencyId { get; set; }
        public long ChannelId { get; set; }
    }

    public class UserResult
    {
        public string UserName { get; set; }
        public string Mobile { get; set; }
        public long AgencyId { get; set; }
        public string Name { get; set; }
    }
}
