using System.Collections.Generic;
using System.IO;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using Xunit;

namespace RentaDor.Tests
{
    [Collection("Database")]
    public class BackupTests
    {
        /// <summary>
        /// One fixed temp folder shared by all tests; this is safe only because the collection runs
        /// them serially.
        /// </summary>
        private readonly string backupFolder = Path.Combine(Path.GetTempPath(), "RentaDorBackupTests");

        public BackupTests()
        {
            TestData.FreshDatabase();
            // Wiped and recreated per test so files from earlier runs cannot satisfy or break an
            // assertion.
            if (Directory.Exists(backupFolder))
            {
                Directory.Delete(backupFolder, true);
            }
            Directory.CreateDirectory(backupFolder);
        }

        private static long insertStoredMessage(string body)
        {
            long folderId = TestData.FolderId(TestData.CreateMailBox("Ship", "ship@vessel.test"), BridaliaMessageFolderType.Inbox);
            var message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse("office@shore.test"));
            message.To.Add(MailboxAddress.Parse("ship@vessel.test"));
            message.Subject = "Noon report";
            message.Body = new TextPart("plain") { Text = body };
            long size;
            string file = MailMessageHelper.WriteMimeMessageToFile(message, 1, out size);
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                return mails.InsertNetMail(folderId, "office@shore.test", new List<string> { "ship@vessel.test" }, new List<string>(), new List<string>(), "Noon report", file, false, 0, "admin", false, false, false, size);
        }

        [Fact]
        public void BackupThenRestoreBringsBackADeletedMessageAndItsFile()
        {
            long id = insertStoredMessage("All well on board.");
            string message;
            // Gives the zip path, or null with the reason in message.
            string zipPath = new BackupDataForm().BackupData(backupFolder, out message);
            Assert.True(zipPath != null, message);

            // Both the file and the row are removed, so the restore must bring back each.
            MailMessageHelper.DeleteEmlFile(id);
            // The mails folder must now be empty, so the restored file can only come from the zip.
            Assert.Empty(Directory.GetFiles(MailMessageHelper.GetMailsFolderPath, "*", SearchOption.AllDirectories));
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                mails.DeleteMessage(id);
                Assert.Null(mails.GetNetMessageByID(id));
            }

            // RestoreData gives null on success and a message otherwise.
            Assert.Null(new BackupRestoreForm().RestoreData(zipPath));
            // The backup holds the folder it was written to.
            Assert.Equal(backupFolder, VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath));
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                BridaliaEmailMessage restored = mails.GetNetMessageByID(id);
                Assert.NotNull(restored);
                var file = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(restored.MailFileName));
                Assert.Equal("All well on board.", file.TextBody.Trim());
            }
        }

        [Fact]
        public void BackupToAMissingFolderIsReportedAndWritesNothing()
        {
            string missing = Path.Combine(backupFolder, "missing");
            string message;
            // A missing target folder is not created; the call gives null and a reason.
            Assert.Null(new BackupDataForm().BackupData(missing, out message));
            Assert.Contains("does not exist", message);
            Assert.False(Directory.Exists(missing));
        }

        [Fact]
        public void AFileThatIsNotABackupIsRefusedAndChangesNothing()
        {
            long id = insertStoredMessage("Still here.");
            string notZip = Path.Combine(backupFolder, "notes.zip");
            // Has a .zip name but is plain text.
            File.WriteAllText(notZip, "not an archive");
            // A zip without the database entry is no backup either.
            string otherZip = Path.Combine(backupFolder, "other.zip");
            BridaliaSevenZip.ZipHelper.CreateZip(otherZip, new Dictionary<string, string> { { "Mails/0001", notZip } });

            foreach (string file in new[] { notZip, otherZip })
            {
                // Both files are refused with the same text.
                Assert.Contains("is not a backup", new BackupRestoreForm().RestoreData(file));
            }
            // A refused restore leaves the existing row and its file in place.
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                BridaliaEmailMessage kept = mails.GetNetMessageByID(id);
                Assert.NotNull(kept);
                Assert.True(File.Exists(MailMessageHelper.GetFullPathFromRelativePath(kept.MailFileName)));
            }
        }
    }
}
