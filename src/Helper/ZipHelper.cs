using System.Collections.Generic;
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
            {
                File.Delete(zipPath);
            }
            using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(sourceFile, Path.GetFileName(sourceFile), CompressionLevel.Optimal);
            }
            return zipPath;
        }

        /// <summary>
        /// Writes one zip holding each file under its entry name (the key); a zip that could not be
        /// finished is deleted and the error is passed on.
        /// </summary>
        public static void CreateZip(string zipPath, Dictionary<string, string> entryFiles)
        {
            try
            {
                using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                {
                    foreach (var entryFile in entryFiles)
                    {
                        ZipArchiveEntry entry = archive.CreateEntry(entryFile.Key, CompressionLevel.Optimal);
                        using (FileStream source = new FileStream(entryFile.Value, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (Stream target = entry.Open())
                        {
                            source.CopyTo(target);
                        }
                    }
                }
            }
            catch
            {
                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }
                throw;
            }
        }

        /// <summary>
        /// Returns up to count first bytes of the named entry, or null when the file is not a zip
        /// or has no such entry.
        /// </summary>
        public static byte[] ReadEntryStart(string zipPath, string entryName, int count)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                {
                    ZipArchiveEntry entry = archive.GetEntry(entryName);
                    if (entry == null)
                    {
                        return null;
                    }
                    using (Stream stream = entry.Open())
                    {
                        byte[] buffer = new byte[count];
                        int read = 0, n;
                        while (read < count && (n = stream.Read(buffer, read, count - read)) > 0)
                        {
                            read += n;
                        }
                        System.Array.Resize(ref buffer, read);
                        return buffer;
                    }
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        public static void ExtractZip(string zipPath, string destFolder)
        {
            ZipFile.ExtractToDirectory(zipPath, destFolder);
        }
    }
}
