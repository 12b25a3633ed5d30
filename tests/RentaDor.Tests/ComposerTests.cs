using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// Shares the serial database collection with the other test classes.
    /// </summary>
    [Collection("Database")]
    public class ComposerTests
    {
        private readonly long mailBoxId;

        public ComposerTests()
        {
            TestData.FreshDatabase();
            // Static, so it is set again before each test builds a composer.
            Global.LoggedInUserName = "admin";
            // The signature must appear in a new composer's body.
            mailBoxId = TestData.CreateMailBox("Ship", "ship@vessel.test", signature: "Capt. Nemo");
        }

        private List<BridaliaEmailMessageBase> messagesIn(BridaliaMessageFolderType type)
        {
            using (MailBoxFoldersGateway folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // A null list counts as no messages.
                return mails.GetMailsGivenByFolderID(folders.GetMailBoxFolderId(mailBoxId, type)) ?? new List<BridaliaEmailMessageBase>();
            }
        }

        /// <summary>
        /// Turns CRLF into LF and trims the end, so bodies compare alike whatever line endings or
        /// trailing newline the editor or MIME adds. Example: "a\r\nb\r\n" gives "a\nb".
        /// </summary>
        private static string lf(string text)
        {
            return text.Replace("\r\n", "\n").TrimEnd();
        }

        [Fact]
        public void DraftSavedComesBackFieldByFieldAndIsUpdatedInPlace()
        {
            string file = Path.Combine(Path.GetTempPath(), "crew-list.zip");
            File.WriteAllText(file, "crew");
            long id;
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                Assert.Contains("Capt. Nemo", composer.emailBodyEditorControl.RalvidorText);
                // Comma with a space here; it comes back joined with a bare comma.
                composer.textBoxTo.Text = "port@harbour.test, agent@harbour.test";
                composer.textBoxCc.Text = "owner@line.test";
                composer.textBoxBcc.Text = "log@vessel.test";
                composer.textBoxSubject.Text = "ETA Monday";
                composer.emailBodyEditorControl.RalvidorText = "Arriving at 0600.\r\nCapt. Nemo";
                composer.draftAttachmentsCollectionControl.AddAttachment(file, "crew-list.zip");
                Assert.True(composer.SaveDraft());
                id = Assert.Single(messagesIn(BridaliaMessageFolderType.Draft)).ID;
            }

            // No mailbox is given, so the From line can only come from the draft itself.
            using (EmailComposer composer = new EmailComposer(null, null))
            {
                // With MessageUserAction.None, the draft's own fields come back unchanged.
                composer.OpenMessage(id, MessageUserAction.None, true);
                Assert.Equal("ship@vessel.test", composer.comboBoxFrom.Text.Split('<', '>')[1]);
                Assert.Equal("port@harbour.test,agent@harbour.test", composer.textBoxTo.Text);
                Assert.Equal("owner@line.test", composer.textBoxCc.Text);
                Assert.Equal("log@vessel.test", composer.textBoxBcc.Text);
                Assert.Equal("ETA Monday", composer.textBoxSubject.Text);
                Assert.Equal("Arriving at 0600.\nCapt. Nemo", lf(composer.emailBodyEditorControl.RalvidorText));
                hasOneAttachment(composer, "crew-list.zip", "crew");

                composer.textBoxSubject.Text = "ETA Tuesday";
                // Saving a reopened draft must update its row. The checks below want the same ID
                // and no second draft.
                Assert.True(composer.SaveDraft());
            }
            BridaliaEmailMessageBase row = Assert.Single(messagesIn(BridaliaMessageFolderType.Draft));
            Assert.Equal(id, row.ID);
            Assert.Equal("ETA Tuesday", row.Subject);
        }

        /// <summary>
        /// Checks content as well as name, so a stale temp file of the same name fails it.
        /// </summary>
        private static void hasOneAttachment(EmailComposer composer, string name, string content)
        {
            var attachment = Assert.Single(composer.draftAttachmentsCollectionControl.Attachments);
            Assert.Equal(name, Path.GetFileName(attachment.FilePath));
            Assert.Equal(content, File.ReadAllText(attachment.FilePath));
        }

        [Fact]
        public void SendPutsTheMessageInTheOutboxAndRaisesTryMessageSend()
        {
            MessageArgs raised = null;
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                composer.TryMessageSend += (s, e) => raised = e;
                composer.textBoxTo.Text = "port@harbour.test";
                composer.textBoxSubject.Text = "Noon report";
                composer.emailBodyEditorControl.RalvidorText = "All well.";
                // Send stores the message in the Compose folder, not Draft, and raises
                // TryMessageSend with its ID and mailbox.
                Assert.True(composer.Send());
            }
            BridaliaEmailMessageBase row = Assert.Single(messagesIn(BridaliaMessageFolderType.Compose));
            Assert.Empty(messagesIn(BridaliaMessageFolderType.Draft));
            Assert.NotNull(raised);
            Assert.Equal(row.ID, raised.MessageID);
            Assert.Equal(mailBoxId, raised.MailBoxID);
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                MimeMessage stored = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(mails.GetNetMessageByID(row.ID).MailFileName));
                Assert.Equal("port@harbour.test", stored.To.Mailboxes.Single().Address);
                Assert.Equal("Noon report", stored.Subject);
                Assert.Equal("All well.", lf(stored.TextBody));
            }
        }

        [Fact]
        public void SendWithNoRecipientIsRefusedAndNothingIsSaved()
        {
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                bool raised = false;
                composer.TryMessageSend += (s, e) => raised = true;
                // Only a separator and blanks, so no recipient at all.
                composer.textBoxTo.Text = " , ";
                composer.textBoxSubject.Text = "Nobody";
                bool sent = true;
                // Collects the text of the message boxes shown during Send so it can be asserted.
                string shown = string.Join(" ", TestData.AnswerMessageBoxes(() => sent = composer.Send()));
                Assert.False(sent);
                Assert.False(raised);
                Assert.Contains("at least one valid recipient", shown);
            }
            Assert.Empty(messagesIn(BridaliaMessageFolderType.Compose));
            Assert.Empty(messagesIn(BridaliaMessageFolderType.Draft));
        }

        [Fact]
        public void SendOverTheAccountsTextLimitIsRefusedWithTheLimitShown()
        {
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                composer.textBoxTo.Text = "port@harbour.test";
                // 10241 characters is one over the 10240 limit, which the refusal must name.
                composer.emailBodyEditorControl.RalvidorText = new string('x', 10241);
                bool sent = true;
                string shown = string.Join(" ", TestData.AnswerMessageBoxes(() => sent = composer.Send()));
                Assert.False(sent);
                Assert.Contains("10240", shown);
            }
            Assert.Empty(messagesIn(BridaliaMessageFolderType.Compose));
        }

        [Fact]
        public void AddressBookButtonAddsTheChosenContactsToToAndCcOnce()
        {
            foreach (string address in new[] { "port@harbour.test", "agent@harbour.test", "owner@line.test" })
            {
                using (var book = new AddessBook.AddressBook())
                {
                    // First name is the address's local part, such as "port".
                    Assert.Null(book.SaveContact(address.Split('@')[0], "", "", "", "", "", new List<string> { address }));
                }
            }
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            using (Timer timer = new Timer() { Interval = 200 })
            {
                composer.textBoxTo.Text = "port@harbour.test";
                composer.Show();
                timer.Tick += (s, e) =>
                {
                    Form book = Application.OpenForms.OfType<AddessBook.AddressBook>().FirstOrDefault(f => f.Visible);
                    if (book == null)
                    {
                        return;
                    }
                    // Stopped before driving the book, so the picks run only once.
                    timer.Stop();
                    DataGridView grid = TestData.Find<DataGridView>(book, "dgvContacts");
                    // The contact already in To is picked again; it must stay there once.
                    foreach (string[] pick in new[] { new[] { "port@harbour.test", "buttonTo" }, new[] { "agent@harbour.test", "buttonTo" }, new[] { "owner@line.test", "buttonCc" } })
                    {
                        // Column 3 holds the address; setting the current cell picks that contact.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == pick[0]).Cells[3];
                        TestData.Find<Button>(book, pick[1]).PerformClick();
                    }
                    TestData.Find<Button>(book, "buttonOk").PerformClick();
                };
                timer.Start();
                TestData.Find<Button>(composer, "buttonAddressBook").PerformClick();
                // "port" was already in To and is picked again, yet it appears once.
                Assert.Equal("port@harbour.test,agent@harbour.test", composer.textBoxTo.Text);
                Assert.Equal("owner@line.test", composer.textBoxCc.Text);
                Assert.Equal(string.Empty, composer.textBoxBcc.Text);
            }
        }

        /// <summary>
        /// The row is inserted first because the file is written under the new ID, then the row is
        /// updated with its path and size.
        /// </summary>
        private long storeReceived(string file)
        {
            MimeMessage original = MailMessageHelper.ToMimeMessage("port@harbour.test", "Port", new List<string> { "ship@vessel.test" }, null, null,
                "Berth 4", "Berth 4 is free.", file == null ? null : new List<string> { file }, false);
            using (MailBoxFoldersGateway folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                long id = mails.InsertNetMail(folders.GetMailBoxFolderId(mailBoxId, BridaliaMessageFolderType.Inbox), "port@harbour.test", "ship@vessel.test", string.Empty, string.Empty, "Berth 4", string.Empty, false, 0, "admin", true, false, file != null, 0);
                long size;
                mails.UpdateMessage(id, MailMessageHelper.WriteMimeMessageToFile(original, id, out size), size);
                return id;
            }
        }

        [Fact]
        public void ReplyCarriesTheSenderSubjectQuoteAndOriginalId()
        {
            long originalId = storeReceived(null);
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                // A reply must fill To with the sender, prefix "RE: " and quote the body with ">
                // ".
                composer.OpenMessage(originalId, MessageUserAction.Reply, false);
                Assert.Equal("port@harbour.test", composer.textBoxTo.Text);
                Assert.Equal("RE: Berth 4", composer.textBoxSubject.Text);
                Assert.Contains("> Berth 4 is free.", composer.emailBodyEditorControl.RalvidorText);
                Assert.True(composer.Send());
            }
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                BridaliaEmailMessage reply = mails.GetNetMessageByID(Assert.Single(messagesIn(BridaliaMessageFolderType.Compose)).ID);
                // The reply keeps the action and the ID of the message it answers.
                Assert.Equal((long)MessageUserAction.Reply, reply.ForwardOrReplyAction);
                Assert.Equal(originalId, reply.ForwardOrReplyActionMailId);
            }
        }

        [Fact]
        public void ForwardCarriesTheOriginalsAttachmentsAndNoRecipient()
        {
            string file = Path.Combine(Path.GetTempPath(), "berth-plan.zip");
            // An earlier forward left a longer attachment of the same name in the temp folder.
            File.WriteAllText(file, "the earlier and longer plan");
            long earlierId = storeReceived(file);
            using (EmailComposer earlier = new EmailComposer(mailBoxId, null))
            {
                // Opening the forward leaves the longer file in the temp folder.
                earlier.OpenMessage(earlierId, MessageUserAction.Forward, false);
            }
            // Shorter than before, so the second forward must replace the file whole. "plan" must
            // not come back with the tail of the longer text.
            File.WriteAllText(file, "plan");
            long originalId = storeReceived(file);
            using (EmailComposer composer = new EmailComposer(mailBoxId, null))
            {
                composer.OpenMessage(originalId, MessageUserAction.Forward, false);
                // A forward starts with no recipient.
                Assert.Equal(string.Empty, composer.textBoxTo.Text);
                Assert.Equal("FW: Berth 4", composer.textBoxSubject.Text);
                hasOneAttachment(composer, "berth-plan.zip", "plan");
                composer.textBoxTo.Text = "agent@harbour.test";
                Assert.True(composer.Send());
            }
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                MimeMessage stored = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(mails.GetNetMessageByID(Assert.Single(messagesIn(BridaliaMessageFolderType.Compose)).ID).MailFileName));
                MimePart attachment = (MimePart)Assert.Single(stored.Attachments);
                Assert.Equal("berth-plan.zip", attachment.FileName);
                using (MemoryStream content = new MemoryStream())
                {
                    // Decoding undoes the transfer encoding, so the bytes compare with the written
                    // text.
                    attachment.Content.DecodeTo(content);
                    Assert.Equal("plan", System.Text.Encoding.ASCII.GetString(content.ToArray()));
                }
            }
        }
    }
}
