using System.Collections.Generic;

namespace Velbetro.Shop.Base.Models
{
    /// <summary>
    /// Image URLs by image id.
    /// </summary>
    public class ImgDictionary : Dictionary<long, string>
    {
    }
}
