using System;
using System.Collections.Generic;
using Velbetro.Shop.MobileApp.Modles;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The markers a map view shows now.
    /// </summary>
    public class MarkersChangeArgs : EventArgs
    {
        public List<MarkerInfo> MarkerList { get; set; }
    }
}
