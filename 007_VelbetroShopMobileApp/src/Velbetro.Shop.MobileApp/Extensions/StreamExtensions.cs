using System.IO;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class StreamExtensions
    {
        public static Stream Clone(this Stream stream)
        {
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return new MemoryStream(data);
        }
    }
}
