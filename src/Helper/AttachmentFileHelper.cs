/*
 * Builds the folders under the application's Data\Attachments folder and writes attachment bytes
 * into them. Each path getter rebuilds its path from CommonHelper.GetApplicationFolderPath on
 * every call and creates the folder if it is absent, so callers never create it themselves.
 * Incoming streams go to the temp folder under a name the caller gives, which is checked to stay
 * inside that folder. Stored attachments go to a folder named by the current UTC day of month,
 * under a file named by their database id, and DeleteAllTempAttachments empties the temp folder.
 */
using System;
using System.IO;
using RentaDor.DataGateway;

namespace RentaDor.Helper
{
    internal static class AttachmentFileHelper
    {
        public static string GetAttachmentTempFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                // A backslash is added only when missing, so an application folder given with or
                // without a trailing separator yields the same path.
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                folderPath += "Data\\Attachments\\temp\\";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static string GetAttachmentCompressFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                folderPath += "Data\\Attachments\\compress\\";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static string GetAttachmentFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                // Unlike the temp and compress paths, this one has no trailing backslash, so a
                // caller appending a file name must add the separator.
                folderPath += "Data\\Attachments";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static string GetAttachmentDayFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                // Only the two-digit UTC day of month is used, so the folder is one of 01 to 31
                // and the same folder serves that day in every month.
                folderPath += "Data\\Attachments\\" + DateTime.UtcNow.ToString("dd");
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static void DeleteAllTempAttachments()
        {
            try
            {
                if (Directory.Exists(AttachmentFileHelper.GetAttachmentTempFolderPath))
                {
                    // Each delete has its own catch, so a file that cannot be deleted is left and
                    // the rest are still tried; the outer catch hides any failure listing the
                    // folder.
                    Array.ForEach(Directory.GetFiles(AttachmentFileHelper.GetAttachmentTempFolderPath), path =>
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch { }
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the whole stream into the temp folder and returns the file's path; a failed write
        /// is logged and passed to the caller.
        /// </summary>
        public static string WriteFileInAttachmentTempFolder(System.IO.Stream stream, string fileName)
        {
            string tempFolderPath = GetAttachmentTempFolderPath;
            // tempFolderPath already ends with a backslash, so this path has a doubled one;
            // Path.GetFullPath below collapses it before the prefix check.
            string fileFullPath = tempFolderPath + "\\" + fileName;
            try
            {
                string baseFullPath = Path.GetFullPath(tempFolderPath);
                if (!baseFullPath.EndsWith("\\") && !baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFullPath += Path.DirectorySeparatorChar;
                }
                // A name containing "..\" or a rooted path resolves outside the temp folder and is
                // rejected here; the trailing separator on the base stops a sibling folder such as
                // "temp2" from matching the prefix.
                if (!Path.GetFullPath(fileFullPath).StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new UnauthorizedAccessException(string.Format("Attachment file name is outside the temp folder: {0}", fileName));
                }
                // The whole stream is read from its start, in as many reads as it takes; the stream
                // must be seekable.
                stream.Position = 0;
                byte[] b = new BinaryReader(stream).ReadBytes((int)stream.Length);
                // Create truncates a file already there, so a shorter file keeps no old tail bytes.
                using (BinaryWriter w = new BinaryWriter(new FileStream(fileFullPath, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    w.Write(b);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("WriteFileInAttachmentTempFolder", ex);
                throw;
            }
            return fileFullPath;
        }

        public static string WriteFileInAttachmentFolder(System.IO.Stream stream, long attachmentDbId)
        {
            // The file has no extension and is named by the id padded to at least four digits: id
            // 7 gives "0007", id 12345 gives "12345"; FileMode.Create replaces a file with the
            // same id in that folder.
            string fileFullPath = GetAttachmentDayFolderPath + "\\" + attachmentDbId.ToString("0000");
            try
            {
                stream.Position = 0;
                // The stream is read from position 0 wherever the caller left it, and its Length
                // is cast to int for a single ReadBytes call.
                byte[] b = new BinaryReader(stream).ReadBytes((int)stream.Length);
                using (BinaryWriter w = new BinaryWriter(new FileStream(fileFullPath, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    w.Write(b);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name and rethrown, so no path is
                // returned.
                CommonHelper.GetLoggerInstance.LogError("WriteFileInAttachmentFolder", ex);
                throw;
            }
            return fileFullPath;
        }

        public static string CopyAttachmentInAttachmentFolder(long attachmentDbId, string sourceFilePath)
        {
            string fileFullPath = GetAttachmentDayFolderPath + "\\" + attachmentDbId.ToString("0000");
            // Uses the same naming as WriteFileInAttachmentFolder; overwrite is true, so an
            // existing file is replaced, and copy errors are not caught here.
            File.Copy(sourceFilePath, fileFullPath, true);
            return fileFullPath;
        }
    }
}
