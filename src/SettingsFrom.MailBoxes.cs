/*
 * Handles a mailbox's removal and first-time setup from the settings form, along with auto-sizing
 * the address box and disposal. deleteMailBox asks for confirmation and then runs a
 * BackgroundWorker. The worker shows a progress window, removes each stored mail's .eml file and
 * database row, and then deletes the mailbox and its folders. On completion it reports any error,
 * restores the UI and reloads the mailbox lists through getBothMailBoxes. createMailBoxFolders
 * builds one root folder named after the mailbox and five standard folders beneath it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RentaDor.Actions;
using RentaDor.ProgressUI;
using RentaDor.DataGateway;
using RentaDor.Helper;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MailKit.Net.Imap;

namespace RentaDor
{
    public partial class SettingsFrom : Form
    {
        private void deleteMailBox(long mailBoxId)
        {
            // Nothing is deleted, and no worker is created, unless the user answers Yes.
            if (MessageBox.Show(this, "All emails will be deleted permanently. Do you want to continure ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ProgressWinForm progressForm = new ProgressWinForm();
                progressForm.TopMost = true;
                progressForm.MaxProgressValue = 50000;
                BackgroundWorker worker = new BackgroundWorker() { WorkerReportsProgress = true };
                // ProgressChanged is raised on the thread that started the worker, so the progress
                // form is updated from the UI thread.
                worker.ProgressChanged += (s3, e3) =>
                {
                    progressForm.ProgressValue = e3.ProgressPercentage;
                };

                // This handler runs whether or not the work threw, so the button, the progress
                // window and the lists are restored in both cases.
                worker.RunWorkerCompleted += (s2, e2) =>
                {
                    if (e2.Error != null)
                    {
                        MessageBox.Show(e2.Error.Message, "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    buttonIdpDelete.Enabled = true;
                    progressForm.Close();
                    getBothMailBoxes();
                };

                worker.DoWork += (s1, e1) =>
                {
                    // DoWork runs on a thread-pool thread, so showing the owned progress window is
                    // marshalled to the form's thread; Invoke waits until it has been shown.
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() => { progressForm.Show(this); }));
                    }
                    else
                    {
                        progressForm.Show(this);
                    }
                    // The first 500 of the 50000 range is reported before any deletion, so the bar
                    // moves even when the mailbox has no mails.
                    worker.ReportProgress(500);
                    using (IMailsDbMagament mailMessageGateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                    {
                        List<long> list_mailId = mailMessageGateway.GetMailIdsGivenByMailBoxId(mailBoxId);
                        // A null or empty id list skips the loop and goes straight to removing the
                        // mailbox and folders.
                        if (list_mailId?.Count > 0)
                        {
                            // 50000 / count
                            int val = 50000 / list_mailId.Count;
                            progressForm.ProgressStepValue = val;
                            int deletedCount = 0;
                            foreach (var item in list_mailId)
                            {
                                MailMessageHelper.DeleteEmlFile(item);
                                mailMessageGateway.DeleteMessage(item);
                                // Math.Min caps rounding overshoot: with 3 mails, val is 16666 and
                                // the third report would be 500 + 49998 = 50498, capped to 50000.
                                // With more than 50000 mails, val is 0 and the bar stays at 500.
                                worker.ReportProgress(Math.Min(50000, 500 + val * ++deletedCount));
                            }
                        }
                        using (MailBoxesGateway mailBoxGateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                        {
                            // An exception here stops the work and reaches RunWorkerCompleted,
                            // which shows it, so the mailbox is never left without its folders.
                            mailBoxGateway.DeleteMailBox(mailBoxId);
                        }
                        using (MailBoxFoldersGateway mailBoxFolderGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                        {
                            mailBoxFolderGateway.DeleteMailBoxFolders(mailBoxId);
                        }
                    }
                };

                worker.RunWorkerAsync();
            }
        }
        private void createMailBoxFolders(long mailBoxId, string displayName)
        {
            using (var mailboxFolder_gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                // The root gets parent id 0 and order 0, and its returned id becomes the parent of
                // the five children below, which are ordered 1 to 5.
                long rootId = mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, 0, displayName, 0, BridaliaMessageFolderType.Root);

                mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, rootId, BridaliaMessageFolderType.Inbox.ToString(), 1, BridaliaMessageFolderType.Inbox);
                mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, rootId, BridaliaMessageFolderType.Draft.ToString(), 2, BridaliaMessageFolderType.Draft);
                mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, rootId, BridaliaMessageFolderType.Compose.ToString(), 3, BridaliaMessageFolderType.Compose);
                mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, rootId, BridaliaMessageFolderType.Sent.ToString(), 4, BridaliaMessageFolderType.Sent);
                mailboxFolder_gateway.CreateMailBoxFolder(mailBoxId, rootId, BridaliaMessageFolderType.Trash.ToString(), 5, BridaliaMessageFolderType.Trash);
            }
        }

        private void textBoxInternetEmailAddress_TextChanged(object sender, EventArgs e)
        {
            // An unbounded height keeps WordBreak from clipping, so the measurement is limited
            // only by the current width.
            Size size = new Size(textBoxInternetEmailAddress.Width, int.MaxValue);
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            int padding = 3;
            size = TextRenderer.MeasureText(textBoxInternetEmailAddress.Text, this.Font, size, flags);
            // The box width becomes the measured text width plus 3 pixels of padding each time the
            // text changes.
            textBoxInternetEmailAddress.Width = size.Width + padding;
        }

        protected override void Dispose(bool disposing)
        {
            // The container of designer-created components is disposed only when called from
            // Dispose(), not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
