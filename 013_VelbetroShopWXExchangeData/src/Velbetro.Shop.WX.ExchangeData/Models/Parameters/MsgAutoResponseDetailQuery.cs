/*
 * Adds auto-response detail filters (response id, message type, default flag, type) to what
 * PageSort provides.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class MsgAutoResponseDetailQuery : PageSort
    {
        /// <summary>
        /// 自动回复模块Id
        /// </summary>
        public long ResponseId { get; set; }

        public int MsgType { get; set; }

        public int IsDefault { get; set; }

        public int Type { get; set; }
    }
}
