using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using RentaDor.Entity;
using RentaDor.Helper;
namespace RentaDor.RentaVel
{
    /// <summary>
    /// Shows one stored message: its header fields, the body read from its message file and its
    /// attachments.
    /// </summary>
    public partial class ShowEmailMessageControl : UserControl
    {
        public ShowEmailMessageControl()
        {
            InitializeComponent();
        }

        public void ClearControls()
        {
            // A disposed control is left as it is. ShowMessage relies on this call to drop the
            // previous message's fields.
            if (this.IsDisposed)
            {
                return;
            }
            this.labelSubject.Text = string.Empty;
            this.labelFrom.Text = string.Empty;
            this.labelTo.Text = string.Empty;
            this.labelCc.Text = string.Empty;
            this.labelDate.Text = string.Empty;
            this.richTextBoxBody.Clear();
            this.attachmentsCollectionControl.ClearAttachments();
            this.attachmentsCollectionControl.Visible = false;
        }

        public void ShowMessage(BridaliaEmailMessage message)
        {
            // Cleared first so that a null message, one without a file, or a file that fails to
            // load never shows leftovers of the previous message.
            this.ClearControls();
            if (message == null)
            {
                return;
            }
            this.labelSubject.Text = message.Subject;
            this.labelFrom.Text = message.From;
            this.labelTo.Text = message.To;
            this.labelCc.Text = message.CC;
            // The received time wins, and the created time is used only when none was received.
            // Unix seconds are shown in local time on a 24-hour clock.
            this.labelDate.Text = DateTimeOffset.FromUnixTimeSeconds(message.ReceivedOnUnix ?? message.CreatedOnUnix).LocalDateTime.ToString("dd-MMM-yyyy HH:mm");
            if (string.IsNullOrEmpty(message.MailFileName))
            {
                return;
            }
            try
            {
                MimeMessage mimeMessage = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(message.MailFileName));
                List<InternetAddress> ccAddresses;
                string body = MailMessageHelper.GetEmailBodyText(mimeMessage.HtmlBody != null, mimeMessage, out ccAddresses);
                // GetEmailBodyText gives the HTML body; a plain text message (decompressed by it
                // in place) is read from its text part.
                this.richTextBoxBody.Text = mimeMessage.HtmlBody != null && !string.IsNullOrEmpty(body) ? CommonHelper.HtmlToText(body) : (mimeMessage.TextBody ?? string.Empty);
                // Addresses from the file fill the Cc label only when the stored Cc is empty.
                if (string.IsNullOrEmpty(message.CC) && ccAddresses.Count > 0)
                {
                    this.labelCc.Text = string.Join(", ", ccAddresses.Select(a => a.ToString()));
                }
                foreach (MimeEntity attachment in mimeMessage.Attachments)
                {
                    MimePart part = attachment as MimePart;
                    string fileName = attachment.ContentDisposition?.FileName ?? part?.FileName;
                    if (string.IsNullOrEmpty(fileName))
                    {
                        continue;
                    }
                    long? size = null;
                    // Size is the decoded length, so 4 characters of base64 text count as 3 bytes.
                    // Entities that are not a MimePart get no size.
                    if (part?.Content != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            part.Content.DecodeTo(stream);
                            size = stream.Length;
                        }
                    }
                    this.attachmentsCollectionControl.AddAttachment(message.MailFileName, size, fileName);
                    this.attachmentsCollectionControl.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("ShowEmailMessageControl.ShowMessage", ex);
                this.richTextBoxBody.Text = "The message file could not be read.";
            }
        }
    }
}
