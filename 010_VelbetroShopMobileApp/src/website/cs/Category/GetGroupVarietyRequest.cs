/*
 * Fetches one GroupVarietyResult from /Shelf/GetGroupVariety. The Url override uses a get accessor
 * body, but it still returns a fixed string like the others.
 */
using System;
using ValleLia.Api.Client;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs;

namespace Velbetro.Shop.MobileApp.Request.Category
{
    /// <summary>
    /// 查看列表请求
    /// </summary>
    public class GetGroupVarietyRequest : ClientRequest<GroupVarietyResult>
    {
        /// <summary>
        /// Packs id, EGroupVarietyType and EMallType into a GroupVarietyQuery. All three arguments
        /// are required; none has a default.
        /// </summary>
        public GetGroupVarietyRequest(long id, EGroupVarietyType type, EMallType mallType)
        {
            Data = new GroupVarietyQuery
            {
                Id = id,
                Type = type,
                MallType = mallType
            };
        }
        public override string Url { get => "/Shelf/GetGroupVariety"; }
    }
}
