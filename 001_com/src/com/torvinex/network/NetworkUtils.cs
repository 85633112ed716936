using System.IO;
using System.IO.Compression;

namespace com.torvinex.network
{
    /// <summary>
    /// Helpers shared by the network and the content downloads.
    /// </summary>
    public static class NetworkUtils
    {
        /// <summary>
        /// Unpacks gzip data (a compressed message body or a ".gz" download).
        /// </summary>
        public static byte[] Decompress(byte[] bytes)
        {
            using (GZipStream gzip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                gzip.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
