using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace RentaDor.Helper
{
    /// <summary>
    /// The compressed text form of a mail body: UTF-8, GZip, then Base64, so that it survives
    /// e-mail and the serial link.
    /// </summary>
    internal static class SevenZipHelper
    {
        public static string GCompressString(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string GDecompressString(string compressedText)
        {
            using (var input = new MemoryStream(Convert.FromBase64String(compressedText.Trim())))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
