/*
 * Pairs an uploaded file name with a file resource id.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class UploadFileResult
    {
        public string FileName { get; set; }

        public long FileResourceId { get; set; }
    }
}
