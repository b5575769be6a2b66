/*
 * Gzip-compresses a byte array into a MemoryStream, and decompresses a gzip MemoryStream back into
 * a byte array, using GZipStream in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public static class ZipHelper
    {
        /// <summary>
        /// 压缩字节流
        /// </summary>
        public static MemoryStream Compress(byte[] bytes)
        {
            MemoryStream outStream = new MemoryStream();
            using (System.IO.MemoryStream inStream = new System.IO.MemoryStream(bytes))
            {
                // leaveOpen is true, so disposing the GZipStream writes its final block and footer
                // without closing outStream, which the caller receives and owns.
                using (GZipStream gzip = new GZipStream(outStream, CompressionMode.Compress, true))
                {
                    inStream.CopyTo(gzip);
                }
            }
            // Rewinds so the caller reads the compressed data from its start.
            outStream.Position = 0;
            return outStream;

        }
        /// <summary>
        /// 解压字节流
        /// </summary>
        /// <param name="inStream"></param>
        /// <returns></returns>
        public static byte[] Decompress(MemoryStream inStream)
        {
            byte[] buffer = null;
            // ToArray copies the whole input whatever its Position, so the caller need not rewind
            // it; input that is not valid gzip makes CopyTo throw.
            using (MemoryStream memory = new MemoryStream(inStream.ToArray()))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream gzip = new GZipStream(memory, CompressionMode.Decompress))
                    {
                        gzip.CopyTo(outStream);
                        buffer = outStream.ToArray();
                    }
                }
            }
            return buffer;
        }
    }
}
