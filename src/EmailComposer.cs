using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using RentaDor.Model;

namespace RentaDor
{
    /// <summary>
    /// Writes a new message, a reply or a forward, or goes on with a stored draft. Save Draft keeps
    /// the message in the account's Draft folder; Send moves it to the Compose folder (the outbox)
    /// and raises TryMessageSend so the main window sends it.
    /// </summary>
    internal partial class EmailComposer : Form
    {
        /// <summary>
        /// Raised only after the message row and file are stored; MessageID is that row and
        /// MailBoxID the sending account.
        /// </summary>
        public event EventHandler<MessageArgs> TryMessageSend;

        private IMessageGuiUpdate owner;
        private List<DboMailBox> mailBoxes = new List<DboMailBox>();
        /// <summary>
        /// The stored row of this message once it has been saved (or the draft it was opened from);
        /// saving again updates that row.
        /// </summary>
        private long? messageId;
        /// <summary>
        /// A MessageUserAction value (Reply or Forward) kept with the row, so a reopened draft
        /// still records what it answers; the next field holds the original message's id.
        /// </summary>
        private long? forwardOrReplyAction;
        private long? forwardOrReplyActionMailId;
        /// <summary>
        /// The signature last put into the body; an account change looks for exactly this text to
        /// swap it.
        /// </summary>
        private string signature = string.Empty;
        /// <summary>
        /// The To, Cc or Bcc box the suggestion list was opened for; an accepted suggestion is
        /// written back there.
        /// </summary>
        private TextBox suggestionsTextBox;

        public EmailComposer(long? mailBoxId, IMessageGuiUpdate owner)
        {
            InitializeComponent();
            this.owner = owner;

            string fontName = VMailSettingsHelper.GetSettingValue(VMailSettingName.DefaultFontName, string.Empty);
            this.emailBodyEditorControl.RalvidorFontFamily = !string.IsNullOrEmpty(fontName) ? fontName : "Microsoft Sans Serif";
            double fontSize;
            // Read with the current culture's decimal separator; a missing, unreadable, zero or
            // negative size falls back to 10.5.
            if (!double.TryParse(VMailSettingsHelper.GetSettingValue(VMailSettingName.DefaultFontSize, string.Empty), NumberStyles.Float, CultureInfo.CurrentCulture, out fontSize) || fontSize <= 0)
            {
                fontSize = 10.5;
            }
            this.emailBodyEditorControl.RalvidorFontSize = fontSize;

            using (MailBoxesGateway gateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                List<DboMailBox> all = gateway.GetAllMailBoxes();
                if (all != null)
                {
                    // Disabled accounts are left out, except the one the window was opened for; a
                    // null IsEnabled counts as enabled.
                    this.mailBoxes = all.Where(m => m.IsEnabled == null || m.IsEnabled.Value > 0 || m.MailBoxId == mailBoxId).ToList();
                }
            }
            // Items are added in mailBoxes order, so a combo index is also a mailBoxes index;
            // selectedMailBox depends on this.
            foreach (DboMailBox mb in this.mailBoxes)
            {
                this.comboBoxFrom.Items.Add(string.Format("{0} <{1}> ({2})", mb.DisplayName, mb.EmailAddress, mb.Protocol == (long)MailProtocol.IDP ? "IDP" : "Internet"));
            }
            // Changing SelectedIndex raises comboBoxFrom_SelectedIndexChanged, which appends that
            // account's signature to the empty body.
            selectMailBox(mailBoxId);
        }

        #region Account

        private DboMailBox selectedMailBox
        {
            get
            {
                int index = this.comboBoxFrom.SelectedIndex;
                // Null when nothing is selected, which is the case when there are no accounts.
                return index >= 0 && index < this.mailBoxes.Count ? this.mailBoxes[index] : null;
            }
        }

        /// <summary>
        /// Selects the given account, else the first one.
        /// </summary>
        private void selectMailBox(long? mailBoxId)
        {
            // With no accounts the index stays -1 and the combo is left unselected.
            int index = this.mailBoxes.FindIndex(m => m.MailBoxId == mailBoxId);
            if (index < 0 && this.mailBoxes.Count > 0)
            {
                index = 0;
            }
            if (index >= 0)
            {
                this.comboBoxFrom.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Puts the new account's signature where the old one was (or at the end of the text) and
        /// applies the account's limits.
        /// </summary>
        private void comboBoxFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            DboMailBox mb = this.selectedMailBox;
            if (mb == null)
            {
                return;
            }
            string newSignature = mb.Signature ?? string.Empty;
            string body = this.emailBodyEditorControl.RalvidorText ?? string.Empty;
            // Only the first occurrence is swapped. Example: body "Hi" + two newlines + "-- A",
            // old "-- A", new "-- B" gives "Hi" + two newlines + "-- B". An empty new signature
            // removes the old one; an old one no longer in the body leaves the new one appended.
            if (this.signature.Length > 0 && body.Contains(this.signature))
            {
                int at = body.IndexOf(this.signature, StringComparison.Ordinal);
                body = body.Substring(0, at) + newSignature + body.Substring(at + this.signature.Length);
            }
            else if (newSignature.Length > 0)
            {
                body = body + Environment.NewLine + Environment.NewLine + newSignature;
            }
            // Kept even when empty, so the next switch does not look for a signature that is gone.
            this.signature = newSignature;
            this.emailBodyEditorControl.RalvidorText = body;

            // Only a warning here; Send is what refuses an over-limit message.
            if (mb.AttachmentSizeLimit.HasValue)
            {
                this.draftAttachmentsCollectionControl.ShowOverSizeWarning(mb.AttachmentSizeLimit.Value);
            }
            updateTextLengthLabel();
        }

        #endregion

        #region Open message

        /// <summary>
        /// isDraft: fills the window back from a stored draft (or outbox message), whose row is then
        /// updated on save. Reply / Forward: starts a new message from the original.
        /// </summary>
        public void OpenMessage(long messageId, MessageUserAction action, bool isDraft)
        {
            try
            {
                BridaliaEmailMessage message;
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    message = gateway.GetNetMessageByID(messageId);
                }
                if (message == null)
                {
                    MessageBox.Show(this, "The message was not found.", "Open Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                {
                    DboMailBoxFolder folder = gateway.GetMailBoxFolder(message.MailBoxFolderID);
                    // The account is switched only when the message's folder belongs to a listed
                    // account. It is chosen before the body is built because the reply text below
                    // uses this.signature, which the switch sets.
                    if (folder != null && this.mailBoxes.Any(m => m.MailBoxId == folder.MailBoxId))
                    {
                        selectMailBox(folder.MailBoxId);
                    }
                }

                MimeMessage mime = null;
                // A missing or unreadable message file is logged, and the window still opens with
                // the row's fields and an empty body.
                try
                {
                    if (!string.IsNullOrEmpty(message.MailFileName))
                    {
                        mime = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(message.MailFileName));
                    }
                }
                catch (Exception ex)
                {
                    CommonHelper.GetLoggerInstance.LogError("EmailComposer.OpenMessage: message file", ex);
                }
                string originalBody = mime != null ? getTextBody(mime) : string.Empty;

                // Attachments from whatever was open before are dropped; only the opened draft's
                // or forwarded message's are added.
                this.draftAttachmentsCollectionControl.ClearAttachments();
                if (isDraft)
                {
                    // Keeping the draft's id makes later saves update this row instead of
                    // inserting a new one.
                    this.messageId = message.ID;
                    this.forwardOrReplyAction = message.ForwardOrReplyAction;
                    this.forwardOrReplyActionMailId = message.ForwardOrReplyActionMailId;
                    this.textBoxTo.Text = message.To ?? string.Empty;
                    this.textBoxCc.Text = message.CC ?? string.Empty;
                    this.textBoxBcc.Text = message.Bcc ?? string.Empty;
                    this.textBoxSubject.Text = message.Subject ?? string.Empty;
                    this.emailBodyEditorControl.RalvidorText = originalBody;
                    if (mime != null)
                    {
                        addAttachmentsOf(mime);
                    }
                    this.Text = "Draft: " + this.textBoxSubject.Text;
                }
                else if (action == MessageUserAction.Reply || action == MessageUserAction.Forward)
                {
                    // A reply or forward is always a new row; the original is referenced only
                    // through forwardOrReplyActionMailId.
                    this.messageId = null;
                    this.forwardOrReplyAction = (long)action;
                    this.forwardOrReplyActionMailId = message.ID;
                    string prefix = action == MessageUserAction.Reply ? "RE: " : "FW: ";
                    string subject = message.Subject ?? string.Empty;
                    this.textBoxTo.Text = action == MessageUserAction.Reply ? (message.From ?? string.Empty) : string.Empty;
                    this.textBoxCc.Text = string.Empty;
                    this.textBoxBcc.Text = string.Empty;
                    // No second prefix when the subject already starts with "RE:" or "FW:" in any
                    // case. For example, "re: Rent" stays as it is and "Rent" becomes "RE: Rent".
                    this.textBoxSubject.Text = subject.StartsWith(prefix.Trim(), StringComparison.OrdinalIgnoreCase) ? subject : prefix + subject;
                    // Two empty lines for the new text, then the current account's signature, then
                    // the quoted original.
                    this.emailBodyEditorControl.RalvidorText = Environment.NewLine + Environment.NewLine + (this.signature.Length > 0 ? this.signature + Environment.NewLine + Environment.NewLine : string.Empty) + quote(message, mime, originalBody);
                    // Only a forward carries the original's attachments.
                    if (action == MessageUserAction.Forward && mime != null)
                    {
                        addAttachmentsOf(mime);
                    }
                    this.Text = this.textBoxSubject.Text;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("EmailComposer.OpenMessage", ex);
                MessageBox.Show(this, ex.Message, "Open Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string getTextBody(MimeMessage mime)
        {
            if (!string.IsNullOrEmpty(mime.TextBody))
            {
                return mime.TextBody;
            }
            if (!string.IsNullOrEmpty(mime.HtmlBody))
            {
                return CommonHelper.HtmlToText(mime.HtmlBody);
            }
            return string.Empty;
        }

        private static string quote(BridaliaEmailMessage message, MimeMessage mime, string body)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("-----Original Message-----");
            text.AppendLine("From: " + message.From);
            // A Date of MinValue is taken as unset, and the Sent line is left out.
            if (mime != null && mime.Date != DateTimeOffset.MinValue)
            {
                text.AppendLine("Sent: " + mime.Date.LocalDateTime.ToString("f"));
            }
            text.AppendLine("To: " + message.To);
            if (!string.IsNullOrEmpty(message.CC))
            {
                text.AppendLine("Cc: " + message.CC);
            }
            text.AppendLine("Subject: " + message.Subject);
            text.AppendLine();
            // Line endings are normalised so every line gets one "> " prefix; an empty body still
            // gives a single "> " line.
            foreach (string line in body.Replace("\r\n", "\n").Split('\n'))
            {
                text.AppendLine("> " + line);
            }
            return text.ToString();
        }

        /// <summary>
        /// The message's attachments are written to the attachment temp folder and attached from
        /// there.
        /// </summary>
        private void addAttachmentsOf(MimeMessage mime)
        {
            // Only MimePart attachments are copied; other entity kinds are skipped.
            foreach (MimePart part in mime.Attachments.OfType<MimePart>())
            {
                try
                {
                    // Path.GetFileName drops any directory part of the stored name; a nameless
                    // part is saved as "attachment".
                    string fileName = string.IsNullOrEmpty(part.FileName) ? "attachment" : Path.GetFileName(part.FileName);
                    using (MemoryStream stream = new MemoryStream())
                    {
                        part.Content.DecodeTo(stream);
                        // Rewound after decoding; otherwise the helper would read from the end of
                        // the stream.
                        stream.Position = 0;
                        string path = AttachmentFileHelper.WriteFileInAttachmentTempFolder(stream, fileName);
                        this.draftAttachmentsCollectionControl.AddAttachment(path, fileName);
                    }
                }
                catch (Exception ex)
                {
                    // A failed attachment is logged and skipped, and the remaining ones are still
                    // added.
                    CommonHelper.GetLoggerInstance.LogError("EmailComposer.addAttachmentsOf", ex);
                }
            }
        }

        #endregion

        #region Save and send

        private void buttonSaveDraft_Click(object sender, EventArgs e)
        {
            SaveDraft();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (Send())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Stores the message in the account's Draft folder. Returns false when nothing was saved.
        /// </summary>
        internal bool SaveDraft()
        {
            if (this.selectedMailBox == null)
            {
                MessageBox.Show(this, "Please choose the account to write from.", "Save Draft", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // The draft keeps every entry as typed, valid or not, so an unfinished address
                // survives a save.
                long id = saveMessage(BridaliaMessageFolderType.Draft, CommonHelper.CreateListFromCommaSeperatedString(this.textBoxTo.Text),
                    CommonHelper.CreateListFromCommaSeperatedString(this.textBoxCc.Text), CommonHelper.CreateListFromCommaSeperatedString(this.textBoxBcc.Text));
                this.toolStripStatusLabelInfo.Text = "Draft saved at " + DateTime.Now.ToString("t");
                this.owner?.Update(id);
                return true;
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("EmailComposer.SaveDraft", ex);
                MessageBox.Show(this, ex.Message, "Save Draft", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Checks the recipients and the account's limits, stores the message in the account's
        /// Compose folder (the outbox) and raises TryMessageSend. Returns false, with nothing saved,
        /// when a check fails.
        /// </summary>
        internal bool Send()
        {
            DboMailBox mb = this.selectedMailBox;
            if (mb == null)
            {
                MessageBox.Show(this, "Please choose the account to send from.", "Send", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // All three fields are checked before any message box, so one warning lists every
            // invalid address.
            List<string> invalid = new List<string>(), invalidPart;
            List<string> to = addresses(this.textBoxTo.Text, out invalidPart);
            invalid.AddRange(invalidPart);
            List<string> cc = addresses(this.textBoxCc.Text, out invalidPart);
            invalid.AddRange(invalidPart);
            List<string> bcc = addresses(this.textBoxBcc.Text, out invalidPart);
            invalid.AddRange(invalidPart);
            if (invalid.Count > 0)
            {
                MessageBox.Show(this, "These addresses are not valid: " + string.Join(", ", invalid), "Send", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Empty fields give no invalid entries, so this check catches a message with no
            // recipients at all.
            if (to.Count + cc.Count + bcc.Count == 0)
            {
                MessageBox.Show(this, "Please enter at least one valid recipient address.", "Send", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Each limit belongs to the account and is checked only when set; a null limit means
            // no limit.
            if (mb.EmailBodyTextLimit.HasValue && this.emailBodyEditorControl.TextLength > mb.EmailBodyTextLimit.Value)
            {
                MessageBox.Show(this, string.Format("The message text has {0} characters; this account allows at most {1}.", this.emailBodyEditorControl.TextLength, mb.EmailBodyTextLimit.Value), "Send", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (mb.AttachmentSizeLimit.HasValue && this.draftAttachmentsCollectionControl.AttachmentsSize > mb.AttachmentSizeLimit.Value)
            {
                this.draftAttachmentsCollectionControl.ShowOverSizeWarning(mb.AttachmentSizeLimit.Value);
                MessageBox.Show(this, string.Format("The attachments come to {0}; this account allows at most {1}.", CommonHelper.ConvertToDataSizeString(this.draftAttachmentsCollectionControl.AttachmentsSize), CommonHelper.ConvertToDataSizeString(mb.AttachmentSizeLimit.Value)), "Send", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            long id;
            try
            {
                id = saveMessage(BridaliaMessageFolderType.Compose, to, cc, bcc);
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("EmailComposer.Send", ex);
                MessageBox.Show(this, ex.Message, "Send", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Runs only after the save succeeded, so the handler can load the message by this id.
            this.owner?.Update(id);
            TryMessageSend?.Invoke(this, new MessageArgs() { MessageID = id, MailBoxID = mb.MailBoxId });
            return true;
        }

        /// <summary>
        /// Writes the message file and inserts its row in the folder of the given type, or updates
        /// the row this window already has. Returns the row id. The row keeps the addresses as
        /// typed (a draft may hold unfinished ones); the message file only the valid ones.
        /// </summary>
        private long saveMessage(BridaliaMessageFolderType folderType, List<string> to, List<string> cc, List<string> bcc)
        {
            DboMailBox mb = this.selectedMailBox;
            long folderId;
            using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                folderId = gateway.GetMailBoxFolderId(mb.MailBoxId, folderType);
            }
            // Zero or less means the account has no folder of this type.
            if (folderId <= 0)
            {
                throw new InvalidOperationException(string.Format("The account {0} has no {1} folder.", mb.EmailAddress, folderType));
            }

            List<string> files = this.draftAttachmentsCollectionControl.Attachments.Select(a => a.FilePath).ToList();
            string subject = this.textBoxSubject.Text;
            List<string> invalid;
            // The lists are filtered again, so the message file gets only valid addresses; the
            // invalid ones are discarded here.
            MimeMessage mime = MailMessageHelper.ToMimeMessage(mb.EmailAddress, mb.DisplayName, addresses(string.Join(",", to), out invalid), addresses(string.Join(",", cc), out invalid), addresses(string.Join(",", bcc), out invalid), subject, this.emailBodyEditorControl.RalvidorText, files, false);

            using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                long messageSize;
                if (this.messageId == null)
                {
                    // The row is inserted first because the file is written under the new id; the
                    // file path and size are then written back to it.
                    long id = gateway.InsertNetMail(folderId, mb.EmailAddress, to, cc, bcc, subject, string.Empty, false, null, Global.LoggedInUserName, true, false, files.Count > 0, 0, this.forwardOrReplyAction, this.forwardOrReplyActionMailId);
                    if (id <= 0)
                    {
                        throw new InvalidOperationException("The message could not be stored.");
                    }
                    string relativePath = MailMessageHelper.WriteMimeMessageToFile(mime, id, out messageSize);
                    gateway.UpdateMessage(id, relativePath, messageSize);
                    this.messageId = id;
                }
                else
                {
                    // Read before the new file is written, so the old file name is still known for
                    // the cleanup below.
                    BridaliaEmailMessage stored = gateway.GetNetMessageByID(this.messageId.Value);
                    string relativePath = MailMessageHelper.WriteMimeMessageToFile(mime, this.messageId.Value, out messageSize);
                    // Also moves the row into the given folder, so sending a saved draft turns it
                    // into an outbox message with the same id.
                    if (!gateway.UpdateMessage(this.messageId.Value, folderId, relativePath, mb.EmailAddress, to, cc, bcc, subject, messageSize, CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now)))
                    {
                        throw new InvalidOperationException("The message could not be stored.");
                    }
                    // A draft saved on another day had its file in that day's folder.
                    if (stored != null && !string.IsNullOrEmpty(stored.MailFileName) && stored.MailFileName != relativePath)
                    {
                        // Removing the old file is best effort; a failure does not fail the save.
                        try { File.Delete(MailMessageHelper.GetFullPathFromRelativePath(stored.MailFileName)); }
                        catch { }
                    }
                }
            }
            // Set by the insert branch or already set before, so it has a value here.
            return this.messageId.Value;
        }

        /// <summary>
        /// Splits a comma separated address field; entries that are not e-mail addresses go to
        /// invalid.
        /// </summary>
        private static List<string> addresses(string text, out List<string> invalid)
        {
            List<string> valid = new List<string>();
            invalid = new List<string>();
            foreach (string address in CommonHelper.CreateListFromCommaSeperatedString(text))
            {
                try
                {
                    // MailAddress also accepts display-name forms; the entry is kept as typed, not
                    // in its parsed form.
                    if (new MailAddress(address).Address.Contains("@"))
                    {
                        valid.Add(address);
                        continue;
                    }
                }
                catch { }
                // Reached both when parsing throws and when the parsed address has no '@'.
                invalid.Add(address);
            }
            return valid;
        }

        #endregion

        #region Body

        private void emailBodyEditorControl_OnEditorTextChanged(object sender, EventArgs e)
        {
            updateTextLengthLabel();
        }

        private void updateTextLengthLabel()
        {
            DboMailBox mb = this.selectedMailBox;
            this.toolStripStatusLabelTextLength.Text = mb != null && mb.EmailBodyTextLimit.HasValue
                ? string.Format("Characters: {0} of {1}", this.emailBodyEditorControl.TextLength, mb.EmailBodyTextLimit.Value)
                : string.Format("Characters: {0}", this.emailBodyEditorControl.TextLength);
            this.toolStripStatusLabelTextLength.ForeColor = mb != null && mb.EmailBodyTextLimit.HasValue && this.emailBodyEditorControl.TextLength > mb.EmailBodyTextLimit.Value ? Color.Red : SystemColors.ControlText;
        }

        #endregion

        #region Address book

        /// <summary>
        /// Opens the address book with its selected-address panel; on OK its To, Cc and Bcc
        /// addresses are added to this message's, each address once.
        /// </summary>
        private void buttonAddressBook_Click(object sender, EventArgs e)
        {
            using (var ab = new AddessBook.AddressBook())
            {
                ab.ShowSelectedAddressPanel = true;
                ab.StartPosition = FormStartPosition.CenterParent;
                ab.ShowInTaskbar = false;
                if (ab.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                addAddresses(this.textBoxTo, ab.SelectedToAddresses);
                addAddresses(this.textBoxCc, ab.SelectedCcAddresses);
                addAddresses(this.textBoxBcc, ab.SelectedBccAddresses);
            }
        }

        private static void addAddresses(TextBox textBox, string addresses)
        {
            List<string> list = CommonHelper.CreateListFromCommaSeperatedString(textBox.Text);
            // Union keeps the existing addresses in order and adds each new one once, ignoring
            // case.
            textBox.Text = CommonHelper.GetEmailAddressesString(list.Union(CommonHelper.CreateListFromCommaSeperatedString(addresses), StringComparer.OrdinalIgnoreCase).ToList());
        }

        #endregion

        #region Address completion

        /// <summary>
        /// Offers the address book addresses that contain the part being typed after the last
        /// comma.
        /// </summary>
        private void addressTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // A text change while the box has no focus, such as text set from code, shows no
            // suggestions.
            if (!textBox.Focused)
            {
                return;
            }
            string part = lastAddressPart(textBox.Text);
            List<ViewAddressBookAutoComplete> matches = null;
            if (part.Length > 0)
            {
                using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                {
                    // The address book is queried on every keystroke that leaves a non-empty part.
                    matches = gateway.GetAddressBookItemsLikeGivenEmail(part);
                }
            }
            if (matches == null || matches.Count == 0)
            {
                this.listBoxAddressSuggestions.Visible = false;
                return;
            }
            this.listBoxAddressSuggestions.Items.Clear();
            foreach (string address in matches.Select(m => m.DestinationAddress).Distinct())
            {
                this.listBoxAddressSuggestions.Items.Add(address);
            }
            this.suggestionsTextBox = textBox;
            // The box sits inside tableLayoutPanelHeader, so its bottom-left corner is mapped
            // through screen coordinates into form coordinates.
            Point location = this.PointToClient(textBox.Parent.PointToScreen(new Point(textBox.Left, textBox.Bottom)));
            this.listBoxAddressSuggestions.Location = location;
            this.listBoxAddressSuggestions.Width = Math.Min(textBox.Width, 400);
            // At most 6 rows are shown. For example, 10 matches with an ItemHeight of 13 give 6 *
            // 13 + 6 = 84 pixels.
            this.listBoxAddressSuggestions.Height = Math.Min(this.listBoxAddressSuggestions.Items.Count, 6) * this.listBoxAddressSuggestions.ItemHeight + 6;
            this.listBoxAddressSuggestions.Visible = true;
            // The list overlaps the header and body editor and must be drawn above them.
            this.listBoxAddressSuggestions.BringToFront();
        }

        private static string lastAddressPart(string text)
        {
            // Both ',' and ';' separate addresses. With neither present, LastIndexOfAny gives -1
            // and the whole text is the part.
            int comma = text.LastIndexOfAny(new[] { ',', ';' });
            return text.Substring(comma + 1).Trim();
        }

        private void addressTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.listBoxAddressSuggestions.Visible)
            {
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                this.listBoxAddressSuggestions.Focus();
                this.listBoxAddressSuggestions.SelectedIndex = 0;
                // Marking the key handled keeps Down from also moving the caret in the text box.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.listBoxAddressSuggestions.Visible = false;
            }
        }

        private void addressTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving for the list itself keeps the list open so a suggestion can be picked.
            if (!this.listBoxAddressSuggestions.Focused)
            {
                this.listBoxAddressSuggestions.Visible = false;
            }
        }

        private void listBoxAddressSuggestions_Leave(object sender, EventArgs e)
        {
            this.listBoxAddressSuggestions.Visible = false;
        }

        private void listBoxAddressSuggestions_DoubleClick(object sender, EventArgs e)
        {
            acceptSuggestion();
        }

        private void listBoxAddressSuggestions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                acceptSuggestion();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.listBoxAddressSuggestions.Visible = false;
                this.suggestionsTextBox?.Focus();
            }
        }

        /// <summary>
        /// Replaces the part being typed with the chosen address and a comma for the next one.
        /// </summary>
        private void acceptSuggestion()
        {
            TextBox textBox = this.suggestionsTextBox;
            if (textBox == null || this.listBoxAddressSuggestions.SelectedItem == null)
            {
                return;
            }
            string text = textBox.Text;
            int comma = text.LastIndexOfAny(new[] { ',', ';' });
            // Example: "first, se" with "chosen" picked becomes "first, chosen, ". Text without a
            // separator is replaced entirely.
            string before = comma >= 0 ? text.Substring(0, comma + 1) + " " : string.Empty;
            this.listBoxAddressSuggestions.Visible = false;
            textBox.Text = before + this.listBoxAddressSuggestions.SelectedItem + ", ";
            textBox.Focus();
            // The caret goes to the end, ready for the next address.
            textBox.SelectionStart = textBox.Text.Length;
        }

        #endregion
    }
}
