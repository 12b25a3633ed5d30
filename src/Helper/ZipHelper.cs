using System.IO;
using System.IO.Compression;

namespace BridaliaSevenZip
{
    internal static class ZipHelper
    {
        /// <summary>
        /// Packs one file into a zip of the same name in destFolder and returns the zip's path.
        /// </summary>
        public static string CreateZip(string sourceFile, string destFolder)
        {
            string zipPath = Path.Combine(destFolder, Path.GetFileName(sourceFile) + ".zip");
            if (File.Exists(zipPath))
                File.Delete(zipPath);
            using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(sourceFile, Path.GetFileName(sourceFile), CompressionLevel.Optimal);
            }
            return zipPath;
        }
    }
}
