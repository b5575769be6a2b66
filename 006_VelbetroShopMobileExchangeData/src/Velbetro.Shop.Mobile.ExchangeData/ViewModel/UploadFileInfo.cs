/*
 * A file name with its content as a Base64 string.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class UploadFileInfo
    {
        public string FileName { get; set; }

        public string FileBase64 { get; set; }
    }
}
