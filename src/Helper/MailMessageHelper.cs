/*
 * Handles mail messages on disk and on the wire. It builds the Data\Mails folders, saves MimeKit
 * messages under a UTC day folder and records their path relative to the application folder, and
 * builds outgoing MimeKit messages from address lists and attachment files. For sending,
 * CompressEmailAndHeaders moves extra To addresses, Cc and Subject into F# lines at the top of the
 * first text part, compresses that text and marks the message with BridaliaCom set to GC1. On
 * receipt GetEmailBodyText sees that header, decompresses the text part in place and pulls its
 * F#Cc: line out into a list of addresses. Stored files can also be deleted by database id, and
 * key:value settings text becomes a mailbox settings update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;
using MimeKit;

namespace RentaDor.Helper
{
    /// <summary>
    /// Helpers for storing messages on disk, building outgoing MimeKit messages, and packing or
    /// unpacking the compressed body format marked by the BridaliaCom header.
    /// </summary>
    internal static class MailMessageHelper
    {
        /// <summary>
        /// Returns 0 for a missing file and logs it at debug level, so a 0 can mean either an empty
        /// file or an absent one.
        /// </summary>
        public static long GetFileSizeInBytes(string filePath)
        {
            long size = 0;
            if (File.Exists(filePath))
            {
                FileInfo fi = new FileInfo(filePath);
                if (fi != null)
                    size = fi.Length;
                fi = null;
            }
            else
            {
                CommonHelper.GetLoggerInstance.LogDebug("GetFileSizeInBytes", String.Format("File not found :{0}", filePath));
            }
            return size;
        }

        public static string GetRelativePath(string fileName)
        {
            string applicationFolder = CommonHelper.GetApplicationFolderPath;
            // Removes every occurrence of the application folder path, case-sensitively, so a path
            // outside that folder comes back unchanged; if the folder value has no trailing
            // backslash the result starts with one.
            fileName = fileName.Replace(applicationFolder, string.Empty);
            return fileName;
        }

        public static string GetFullPathFromRelativePath(string relativePath)
        {
            string applicationFolder = CommonHelper.GetApplicationFolderPath;
            // WriteMimeMessageToFile stores relative paths, and DeleteEmlFile turns them back into
            // full paths through this method.
            applicationFolder = applicationFolder.EndsWith("\\") ? applicationFolder : applicationFolder + "\\";
            applicationFolder += relativePath;
            return applicationFolder;
        }

        public static string GetMailsTempFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                folderPath += "Data\\Mails\\temp\\";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static string GetMailsFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                folderPath += "Data\\Mails";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        public static string GetMailsDayFolderPath
        {
            get
            {
                string folderPath = CommonHelper.GetApplicationFolderPath;
                folderPath = folderPath.EndsWith("\\") ? folderPath : folderPath + "\\";
                // Nests year, month and day folders, each the two-digit value from the current UTC
                // time.
                folderPath += string.Format("Data\\Mails\\{0}\\{1}\\{2}", DateTime.UtcNow.ToString("yy"), DateTime.UtcNow.ToString("MM"), DateTime.UtcNow.ToString("dd"));
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }
        }

        /// <summary>
        /// Returns the HTML body, or in plain-text mode the text body; for GC1-marked messages it
        /// first decompresses the first matching text part and moves its F#Cc: line into
        /// listOfCcAddresses.
        /// </summary>
        public static string GetEmailBodyText(bool isThisEmailFormatHtml, MimeMessage serverPopMessage, out List<InternetAddress> listOfCcAddresses)
        {
            string body = string.Empty;
            listOfCcAddresses = new List<InternetAddress>();
            try
            {
                if (isThisEmailFormatHtml)
                {
                    if (serverPopMessage.Headers?["BridaliaCom"] != null)
                    {
                        // Only the value GC1, the one CompressEmailAndHeaders writes, triggers
                        // decompression.
                        if (serverPopMessage.Headers?["BridaliaCom"] == "GC1")
                        {
                            try
                            {
                                // Takes the first non-attachment text/html part whose text is not
                                // just a newline; its text is replaced in place, so HtmlBody read
                                // below returns the decompressed content.
                                var txt = serverPopMessage.BodyParts.OfType<TextPart>().Where(x => !x.IsAttachment && x.ContentType.MimeType.ToLower() == "text/html" && x.Text != Environment.NewLine).FirstOrDefault();
                                txt.Text = txt != null && txt.Text.Length > 0 ? SevenZipHelper.GDecompressString(txt.Text) : "";
                                // Strips the F#Cc: line and fills listOfCcAddresses before the
                                // body is read.
                                txt.Text = getCCAddressesFromEmailTextBody(listOfCcAddresses, txt.Text);
                            }
                            catch (Exception ex)
                            {
                                // When decompression throws, the part keeps its text as it arrived
                                // and the body is still read below.
                                CommonHelper.GetLoggerInstance.LogError("Fetch Email: unable to decompress data", ex);
                            }
                        }
                    }
                    body = !string.IsNullOrEmpty(serverPopMessage.HtmlBody) ? serverPopMessage.HtmlBody : "";
                }
                else
                {
                    if (serverPopMessage.Headers?["BridaliaCom"] != null)
                    {
                        if (serverPopMessage.Headers?["BridaliaCom"] == "GC1")
                        {
                            try
                            {
                                // In plain-text mode any non-attachment text part qualifies,
                                // whatever its MIME type.
                                var txt = serverPopMessage.BodyParts.OfType<TextPart>().Where(x => !x.IsAttachment && x.Text != Environment.NewLine).FirstOrDefault();
                                txt.Text = txt != null && txt.Text.Length > 0 ? SevenZipHelper.GDecompressString(txt.Text) : "";
                                txt.Text = getCCAddressesFromEmailTextBody(listOfCcAddresses, txt.Text);
                            }
                            catch (Exception ex)
                            {
                                CommonHelper.GetLoggerInstance.LogError("Fetch Email: unable to decompress data", ex);
                            }
                        }
                    }
                    body = !string.IsNullOrEmpty(serverPopMessage.TextBody) ? serverPopMessage.TextBody : "";
                }
            }
            catch
            {
                // Any other failure falls back to the HTML body, even in plain-text mode, and
                // gives an empty string when there is none.
                body = !string.IsNullOrEmpty(serverPopMessage.HtmlBody) ? serverPopMessage.HtmlBody : "";
            }
            return body;
        }

        /// <summary>
        /// Finds the first line containing F#Cc:, parses each comma-separated piece with
        /// MailAddress into a MimeKit mailbox, and removes that line from the body. The separators
        /// include a literal backslash followed by n as well as real line breaks. A piece that
        /// MailAddress cannot parse is skipped, so a line with three entries of which one is
        /// malformed adds two addresses.
        /// </summary>
        private static string getCCAddressesFromEmailTextBody(List<InternetAddress> listOfCcAddresses, string emailBody)
        {
            try
            {
                string[] lines = emailBody.Split(new string[] { "\\n", "\n", "\r\n", "\r\n\r\n", Environment.NewLine }, StringSplitOptions.None);
                if (lines != null && lines.Length > 0)
                {
                    foreach (string l in lines)
                    {
                        if (l.Contains("F#Cc:"))
                        {
                            string ccLine = l.Replace("F#Cc:", "");
                            if (ccLine.Length > 0)
                            {
                                var ccUsingCommas = ccLine.Split(",".ToCharArray());
                                foreach (var ccAddr in ccUsingCommas)
                                {
                                    try
                                    {
                                        var addr = new MailAddress(ccAddr);
                                        MailboxAddress ccMailAddr = new MailboxAddress(addr.DisplayName, addr.Address);
                                        listOfCcAddresses.Add(ccMailAddr);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Replace removes every copy of this exact line text from the
                                // body, not only this one.
                                emailBody = emailBody.Replace(l, "");
                            }
                            // Only the first F#Cc: line is read; if nothing follows the marker,
                            // the line stays in the body.
                            break;
                        }
                    }
                }
            }
            catch
            {
                return emailBody;
            }
            return emailBody;
        }

        public static string WriteMimeMessageToFile(MimeMessage message, long savedMessageIndex, out long messageSize)
        {
            // The file is named by the index padded to four digits, with no extension, in the
            // current UTC day folder; its size is measured from the written file, and the caller
            // gets the relative path for storage.
            string fileFullPath = GetMailsDayFolderPath + "\\" + savedMessageIndex.ToString("0000");
            message.WriteTo(FormatOptions.Default, fileFullPath, default(CancellationToken));
            messageSize = GetFileSizeInBytes(fileFullPath);
            return GetRelativePath(fileFullPath);
        }

        public static MimeMessage ToMimeMessage(string fromEmailAddress, string fromDisplayName, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string subject, string body, List<string> attachmentFileNames, bool isHtml)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(fromDisplayName, fromEmailAddress));

            // Null or empty lists add nothing; an address that MailboxAddress.Parse cannot read
            // throws out of this method.
            if (toAddresses != null && toAddresses.Count > 0)
            {
                foreach (string toAddr in toAddresses)
                {
                    message.To.Add(MailboxAddress.Parse(toAddr));
                }
            }

            if (bccAddresses != null && bccAddresses.Count > 0)
            {
                foreach (string bccAddr in bccAddresses)
                {
                    message.Bcc.Add(MailboxAddress.Parse(bccAddr));
                }
            }

            if (ccAddresses != null && ccAddresses.Count > 0)
            {
                foreach (string ccAddr in ccAddresses)
                {
                    message.Cc.Add(MailboxAddress.Parse(ccAddr));
                }
            }

            message.Subject = subject;
            // A plain-text message says so in the IsHtml header, which the receiving side reads to
            // unpack its text part.
            if (!isHtml)
            {
                message.Headers.Add("IsHtml", "false");
            }
            var builder = new BodyBuilder();

            if (attachmentFileNames != null && attachmentFileNames.Count > 0)
            {
                foreach (string file in attachmentFileNames)
                {
                    try
                    {
                        if (file != null && !string.IsNullOrEmpty(file))
                        {
                            var tempFile = new FileInfo(file);
                            // FileInfo construction never yields null; a missing file makes
                            // builder.Attachments.Add throw, which the catch reports.
                            // The attachment folders are built with backslashes; with the system's own separator
                            // the attachment is named by the file's own name under Mono as well.
                            if (tempFile != null)
                                builder.Attachments.Add(file.Replace('\\', Path.DirectorySeparatorChar));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be attached is reported in a message box and left
                        // out, and the message is still built with the remaining files.
                        MessageBox.Show(string.Format("Unalbe to attach file: {0}{1} {2}", file, Environment.NewLine, ex.Message), "Attachment Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            if (isHtml)
            {
                builder.HtmlBody = body;
                builder.TextBody = string.Empty;
            }
            else
            {
                builder.TextBody = body;
                builder.HtmlBody = string.Empty;
            }
            message.Body = builder.ToMessageBody();
            return message;
        }

        /// <summary>
        /// Moves extra To addresses, Cc and Subject into F# lines before the body, compresses that
        /// text, and removes those headers so only the first To address travels in clear. Bcc stays
        /// out of the body: it is kept as a header, which the SMTP client uses for delivery and does
        /// not send. Any failure is logged and the partly changed message is still returned.
        /// </summary>
        public static MimeMessage CompressEmailAndHeaders(MimeMessage mimeMessage)
        {
            try
            {
                // Raw header values are captured before any header is removed below, because the
                // F# lines are built from them.
                string toHeader = mimeMessage.Headers["To"];
                string ccHeader = mimeMessage.Headers["Cc"];
                string subjectHeader = mimeMessage.Headers["Subject"];

                var toAddresses = CommonHelper.CreateListFromCommaSeperatedString(toHeader);
                string toAddressesAfterFirst = string.Empty;
                if (toAddresses != null && toAddresses.Count > 1)
                {
                    // The extra To addresses are the raw header minus the first list entry and the
                    // comma after it; with one address this stays empty and no F#To: line is
                    // written.
                    toAddressesAfterFirst = toHeader.Replace(toAddresses[0] + ",", string.Empty);
                }
                // Only the first non-attachment text part is rewritten, with the F# lines in the
                // order To, Cc, Sub ahead of the original text; GetEmailBodyText later reads the
                // F#Cc: line back.
                var txt = mimeMessage.BodyParts.OfType<TextPart>().Where(x => !x.IsAttachment).FirstOrDefault();
                string newBody = string.Empty;
                if (txt != null && !string.IsNullOrEmpty(txt.Text))
                {
                    if (!string.IsNullOrEmpty(toAddressesAfterFirst) && toAddressesAfterFirst.Length > 0)
                    {
                        newBody += string.Format("F#To:{0}{1}", toAddressesAfterFirst, Environment.NewLine);
                    }

                    if (!string.IsNullOrEmpty(ccHeader) && ccHeader.Length > 0)
                    {
                        newBody += string.Format("F#Cc:{0}{1}", ccHeader, Environment.NewLine);
                    }

                    if (!string.IsNullOrEmpty(subjectHeader) && subjectHeader.Length > 0)
                    {
                        newBody += string.Format("F#Sub:{0}{1}", subjectHeader, Environment.NewLine);
                    }

                    newBody += txt.Text;
                }
                txt.Text = SevenZipHelper.GCompressString(newBody);
                // GC1 is the value GetEmailBodyText checks for before it decompresses.
                mimeMessage.Headers.Add("BridaliaCom", "GC1");

                try
                {
                    if (toAddresses != null && toAddresses.Count > 1)
                    {
                        // The To list is cut to its first address only after the full list was
                        // copied into the body.
                        mimeMessage.To.Clear();
                        mimeMessage.To.Add(MailboxAddress.Parse(toAddresses[0]));
                    }
                }
                catch { }

                try
                {
                    mimeMessage.MessageId = "1@bridalia";
                }
                catch { }

                // Each header is removed in its own try, so one failure does not stop the others.
                try { mimeMessage.Headers.Remove("MIME-Version"); }
                catch { }
                try { mimeMessage.Headers.Remove("Message-Id"); }
                catch { }
                try { mimeMessage.Headers.Remove("Subject"); }
                catch { }
                try { mimeMessage.Headers.Remove("Cc"); }
                catch { }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("CompressEmailAndHeaders", ex);
            }
            return mimeMessage;
        }

        public static void DeleteEmlFile(long emailId)
        {
            using (IMailsDbMagament dbMgmt = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // The database row supplies the stored relative path; nothing is deleted when the
                // row or its file name is missing, and File.Delete errors are not caught here.
                var email = dbMgmt.GetNetMessageByID(emailId);
                if (email != null)
                {
                    if (!string.IsNullOrEmpty(email?.MailFileName))
                    {
                        File.Delete(GetFullPathFromRelativePath(email.MailFileName));
                    }
                }
            }
        }

        /// <summary>
        /// Line breaks written as the listed br tags, in either case, become newlines; each line is
        /// then split at colons into key and value, and the key is trimmed and lower-cased before
        /// matching. For example "AttachmentSizeLimit: 2048" sets attachmentSizeLimit to 2048,
        /// while a value long.Parse rejects leaves that setting null. Unknown keys are ignored, and
        /// a later line with the same key overwrites an earlier one.
        /// </summary>
        public static bool UpdateVmailSettingsMessage(string emailaddress, string messageTextBody)
        {
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(messageTextBody))
                {
                    messageTextBody = messageTextBody.Replace("<br>", Environment.NewLine);
                    messageTextBody = messageTextBody.Replace("<br/>", Environment.NewLine);
                    messageTextBody = messageTextBody.Replace("<br />", Environment.NewLine);
                    messageTextBody = messageTextBody.Replace("<BR>", Environment.NewLine);
                    messageTextBody = messageTextBody.Replace("<BR/>", Environment.NewLine);
                    messageTextBody = messageTextBody.Replace("<BR />", Environment.NewLine);

                    long? emailBodyTextLimit = null;
                    long? attachmentSizeLimit = null;
                    long? allowHtmlEmailBody = null;
                    long? checkMailsAddressMinutes = null;

                    List<char> array = new List<char>();
                    array.Add('\r');
                    array.Add('\n');
                    array.AddRange(Environment.NewLine.ToCharArray());
                    // Splitting on \r and \n separately yields empty strings between them, which
                    // the empty check below skips.
                    var lines = messageTextBody.Split(array.ToArray());
                    if (lines != null && lines.Length > 0)
                    {
                        foreach (var line in lines)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                var keyValue = line.Split(":".ToCharArray());
                                // Only the text between the first and second colon is used as the
                                // value.
                                if (keyValue.Length > 1)
                                {
                                    if (keyValue[0].Trim().ToLower() == "emailbodytextlimit")
                                    {
                                        long? tempVal = null;
                                        try
                                        {
                                            tempVal = long.Parse(keyValue[1].Trim());
                                        }
                                        catch { }
                                        emailBodyTextLimit = tempVal;
                                    }

                                    if (keyValue[0].Trim().ToLower() == "attachmentsizelimit")
                                    {
                                        long? tempVal = null;
                                        try
                                        {
                                            tempVal = long.Parse(keyValue[1].Trim());
                                        }
                                        catch { }
                                        attachmentSizeLimit = tempVal;
                                    }

                                    if (keyValue[0].Trim().ToLower() == "checkmailsaddressminutes")
                                    {
                                        long? tempVal = null;
                                        try
                                        {
                                            tempVal = long.Parse(keyValue[1].Trim());
                                        }
                                        catch { }
                                        checkMailsAddressMinutes = tempVal;
                                    }
                                    if (keyValue[0].Trim().ToLower() == "allowhtmlbody")
                                    {
                                        long? tempVal = null;
                                        try
                                        {
                                            tempVal = long.Parse(keyValue[1].Trim());
                                        }
                                        catch { }
                                        allowHtmlEmailBody = tempVal;
                                    }
                                }
                            }
                        }
                    }
                    using (RentaDor.DataGateway.MailBoxesGateway dbMgmt = new RentaDor.DataGateway.MailBoxesGateway(CommonHelper.GetLoggerInstance))
                    {
                        // Settings not found in the text are passed to the gateway as null.
                        result = dbMgmt.UpdateMessageSettings(emailaddress, emailBodyTextLimit, attachmentSizeLimit, allowHtmlEmailBody, checkMailsAddressMinutes);
                    }
                }
            }
            catch
            {
            }
            // False when the text is empty, when the gateway reports failure, or when anything
            // throws, since the catch swallows all errors.
            return result;
        }
    }
}
