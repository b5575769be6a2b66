using System;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// The app's settings shared by its pages.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// An Indonesian mobile number: 08, +628 or 628, then 7 to 11 digits.
        /// </summary>
        public const string MobileNumberRegx = @"^(\+62|62|0)8\d{7,11}$";

        /// <summary>
        /// Gets or sets the mall shown: the cash mall, or the points mall once the home page switches to it.
        /// </summary>
        public static EMallType MallType { get; set; } = EMallType.Group;

        /// <summary>
        /// When a verification SMS was last sent to each mobile number.
        /// </summary>
        public static IDictionary<string, DateTime> SmsSendRecord { get; } = new Dictionary<string, DateTime>();
    }
}
