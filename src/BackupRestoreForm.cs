using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BridaliaSevenZip;
using RentaDor.Helper;

namespace RentaDor
{
    /// <summary>
    /// Tasks > Restore Data: puts the database and the stored message and attachment files of a
    /// Back Up Data archive in place of the current ones. An archive is taken as a backup when it
    /// holds the database entry and that entry is an SQLite database.
    /// </summary>
    public partial class BackupRestoreForm : Form
    {
        public BackupRestoreForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the file is a backup made by Back Up Data, else the reason it is refused.
        /// </summary>
        private static string CheckBackupFile(string backupFilePath)
        {
            if (string.IsNullOrWhiteSpace(backupFilePath) || !File.Exists(backupFilePath))
            {
                return string.Format("The backup file \"{0}\" does not exist.", backupFilePath);
            }
            byte[] header = ZipHelper.ReadEntryStart(backupFilePath, Global.DatabaseFileName, 16);
            // The SQLite header is these 16 bytes, ending in a NUL. A missing entry, a shorter
            // entry or any other content is refused.
            if (header == null || Encoding.ASCII.GetString(header) != "SQLite format 3\0")
            {
                return string.Format("\"{0}\" is not a backup made by Back Up Data.", backupFilePath);
            }
            return null;
        }

        /// <summary>
        /// Replaces the current data with the backup's; returns null when done, else the reason.
        /// </summary>
        internal string RestoreData(string backupFilePath)
        {
            // Checked again here because RestoreData can be called without going through
            // buttonRestore_Click.
            string message = CheckBackupFile(backupFilePath);
            if (message != null)
            {
                return message;
            }
            string dataFolder = CommonHelper.GetDatabaseFolderPath;
            // The staging folder sits inside the data folder, so the later Directory.Move stays on
            // one volume, which that call requires.
            string stagingFolder = Path.Combine(dataFolder, "RestoreTemp");
            try
            {
                // Clears what a run that stopped earlier left behind, so extraction starts from an
                // empty folder.
                if (Directory.Exists(stagingFolder))
                {
                    Directory.Delete(stagingFolder, true);
                }
                ZipHelper.ExtractZip(backupFilePath, stagingFolder);

                // Pooled connections are closed first so the database file can be overwritten.
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                // Steps run in order and are not rolled back: a failure after this copy leaves the
                // restored database with the current Mails or Attachments folder.
                File.Copy(Path.Combine(stagingFolder, Global.DatabaseFileName), Path.Combine(dataFolder, Global.DatabaseFileName), true);
                replaceFolder(Path.Combine(stagingFolder, "Mails"), MailMessageHelper.GetMailsFolderPath);
                replaceFolder(Path.Combine(stagingFolder, "Attachments"), AttachmentFileHelper.GetAttachmentFolderPath);
                Directory.Delete(stagingFolder, true);
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("BackupRestoreForm.RestoreData", ex);
                // Cleanup errors are swallowed so the message returned is the one from the failed
                // restore.
                try
                {
                    if (Directory.Exists(stagingFolder))
                    {
                        Directory.Delete(stagingFolder, true);
                    }
                }
                catch { }
                return string.Format("The data could not be restored from \"{0}\": {1}", backupFilePath, ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The current folder is deleted first because Directory.Move needs the target to be
        /// absent. A backup without the folder still leaves an empty folder in place.
        /// </summary>
        private static void replaceFolder(string restoredFolder, string currentFolder)
        {
            Directory.Delete(currentFolder, true);
            if (Directory.Exists(restoredFolder))
            {
                Directory.Move(restoredFolder, currentFolder);
            }
            else
            {
                Directory.CreateDirectory(currentFolder);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Choose a backup file";
                dialog.Filter = "Backup files (*.zip)|*.zip|All files (*.*)|*.*";
                // Opens in the folder last used by Back Up Data, when it still exists.
                string backupFolder = VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath, string.Empty);
                if (Directory.Exists(backupFolder))
                {
                    dialog.InitialDirectory = backupFolder;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxBackupFile.Text = dialog.FileName;
                }
            }
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            string backupFilePath = this.textBoxBackupFile.Text.Trim();
            string message = CheckBackupFile(backupFilePath);
            if (message != null)
            {
                MessageBox.Show(this, message, "Restore Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Asked only after the file has passed the check, so the user is never asked to
            // confirm an unusable file.
            if (MessageBox.Show(this, "The current database, messages and attachments will be replaced by those of the backup. Continue?", "Restore Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            message = RestoreData(backupFilePath);
            Cursor = Cursors.Default;
            if (message != null)
            {
                MessageBox.Show(this, message, "Restore Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, string.Format("The data was restored from \"{0}\".", backupFilePath), "Restore Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The form closes only after a successful restore.
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
