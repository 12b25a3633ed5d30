using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BridaliaSevenZip;
using RentaDor.Helper;

namespace RentaDor
{
    /// <summary>
    /// Tasks > Back Up Data: writes the database and every stored message and attachment file
    /// into one dated zip in the chosen folder, which is kept as the BackupPath setting.
    /// </summary>
    public partial class BackupDataForm : Form
    {
        public BackupDataForm()
        {
            InitializeComponent();
            this.textBoxBackupFolder.Text = VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath, string.Empty);
        }

        /// <summary>
        /// Returns the path of the archive written, or null with the reason in message.
        /// </summary>
        internal string BackupData(string destinationFolder, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(destinationFolder) || !Directory.Exists(destinationFolder))
            {
                message = string.Format("The backup folder \"{0}\" does not exist.", destinationFolder);
                return null;
            }
            // The name carries the local time to the second, as in
            // VMailBackup_yyyyMMdd_HHmmss.zip, so two backups started in the same second get the
            // same name.
            string zipPath = Path.Combine(destinationFolder, string.Format("VMailBackup_{0}.zip", DateTime.Now.ToString("yyyyMMdd_HHmmss")));
            // Saved before the database is packed, so the backup holds its own folder too.
            string previousFolder = VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath, string.Empty);
            try
            {
                // Written before packing so the packed database holds the new folder; the catch
                // puts back the previous value, so a failed backup leaves the setting unchanged.
                VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BackupPath, destinationFolder);
                var entryFiles = new Dictionary<string, string>();
                // Entry names are the database at the root plus Mails/ and Attachments/;
                // RestoreData reads back exactly these names.
                entryFiles.Add(Global.DatabaseFileName, Path.Combine(CommonHelper.GetDatabaseFolderPath, Global.DatabaseFileName));
                addFolderFiles(entryFiles, "Mails", MailMessageHelper.GetMailsFolderPath);
                addFolderFiles(entryFiles, "Attachments", AttachmentFileHelper.GetAttachmentFolderPath);
                // Closes pooled connections so no open handle is held on the database file while
                // it is packed.
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                ZipHelper.CreateZip(zipPath, entryFiles);
            }
            catch (Exception ex)
            {
                VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BackupPath, previousFolder);
                CommonHelper.GetLoggerInstance.LogError("BackupDataForm.BackupData", ex);
                message = string.Format("The backup could not be written to \"{0}\": {1}", destinationFolder, ex.Message);
                return null;
            }
            message = string.Format("The data was backed up to \"{0}\".", zipPath);
            return zipPath;
        }

        /// <summary>
        /// Keys the files as entryFolder plus the path below folderPath, with forward slashes. For
        /// example, folderPath Data\Mails and file Data\Mails\2\a.eml give "Mails/2/a.eml".
        /// TrimStart covers a folderPath with or without a trailing separator. A missing folder
        /// throws, and BackupData reports that.
        /// </summary>
        private static void addFolderFiles(Dictionary<string, string> entryFiles, string entryFolder, string folderPath)
        {
            foreach (string file in Directory.GetFiles(folderPath, "*", SearchOption.AllDirectories))
            {
                string relativePath = file.Substring(folderPath.Length).Replace('\\', '/').TrimStart('/');
                entryFiles.Add(entryFolder + "/" + relativePath, file);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Choose the folder to back up to";
                if (Directory.Exists(this.textBoxBackupFolder.Text))
                {
                    dialog.SelectedPath = this.textBoxBackupFolder.Text;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxBackupFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            string message;
            Cursor = Cursors.WaitCursor;
            string zipPath = BackupData(this.textBoxBackupFolder.Text.Trim(), out message);
            Cursor = Cursors.Default;
            MessageBox.Show(this, message, "Back Up Data", MessageBoxButtons.OK, zipPath != null ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
