/*
 * WxMsgRecord is one chat line, flagged by whether the customer sent it. WxMsgRecordViewModel
 * gathers a WeChat user's profile, points and those lines.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    public class WxMsgRecord
    {
        public bool IsCustomerSendMsg { get; set; }
        public int MsgType { get; set; }
        public string MsgContext { get; set; }
        public DateTime Time { get; set; }
    }

    public class WxMsgRecordViewModel
    {
        public long WxUserId { get; set; }
        public string OpenId { get; set; }
        public string Nick { get; set; }
        public int Sex { get; set; }
        /// <summary>
        /// 积分总数
        /// </summary>
        public int TotalPoints { get; set; }
        public int HistoryPoints { get; set; }
        public string HeadUrl { get; set; }
        /// <summary>
        /// Not initialized, so it is null until a caller assigns a set.
        /// </summary>
        public EntitySet<WxMsgRecord> MsgRecords { get; set; }
    }
}
