/*
 * Copies a seekable stream's full content into a new MemoryStream, starting from the beginning
 * whatever the current position, then puts the source back at its original position.
 */
using System.IO;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class StreamExtensions
    {
        public static Stream Clone(this Stream stream)
        {
            long position = stream.Position;
            stream.Seek(0, SeekOrigin.Begin);
            byte[] data = new byte[stream.Length];
            int offset = 0;
            // Loops because Read can return fewer bytes than requested.
            while (offset < data.Length)
            {
                int read = stream.Read(data, offset, data.Length - offset);
                if (read == 0)
                {
                    break;
                }
                offset += read;
            }
            stream.Seek(position, SeekOrigin.Begin);
            return new MemoryStream(data);
        }
    }
}
