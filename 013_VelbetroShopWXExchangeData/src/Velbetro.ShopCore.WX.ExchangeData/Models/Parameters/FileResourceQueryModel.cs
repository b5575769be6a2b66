/*
 * Carries filter values for querying file resources on top of the members inherited from PageSort.
 * It has no JSON attributes, so a serializer sees the C# property names.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using System;
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class FileResourceQueryModel : PageSort
    {
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        public long AgencyId { get; set; }
        public long GroupId { get; set; }
        public string ExtFileName { get; set; }
        public string SrcFileName { get; set; }
        public EFileType FileType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Non-nullable, so an unset bound holds DateTime.MinValue rather than null, and no null
        /// check can tell it apart from a real bound.
        /// </summary>
        public DateTime CreateStartTime { get; set; }
        public DateTime CreateEndTime { get; set; }
        public bool GetGroupName { get; set; }
    }
}
