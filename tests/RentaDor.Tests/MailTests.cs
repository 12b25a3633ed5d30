using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.EmailService;
using RentaDor.Entity;
using RentaDor.Helper;
using RentaDor.RentaVel;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// Send/Receive and Download Headers from the main window against the Postfix + Dovecot that
    /// .ci/mail-servers.sh starts (POP3 127.0.0.1:1110, SMTP 127.0.0.1:2525).
    /// </summary>
    [Collection("Database")]
    public class MailTests : IDisposable
    {
        /// <summary>
        /// This address is also the SMTP and POP3 login, with the password "secret", in
        /// SendFromShore, ServerMessageCount and EmptyServerMailbox.
        /// </summary>
        private const string Address = "vessel1@ship-post.example";
        private long mailBoxId;

        public MailTests()
        {
            TestData.FreshDatabase();
            Global.LoggedInUserName = "admin";
            // The server mailbox outlives the database, so it is emptied here and each test's
            // server counts start from zero.
            EmptyServerMailbox();
        }

        public void Dispose()
        {
            // The forms are copied to a list first, because disposing a form takes it out of
            // Application.OpenForms while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            // Exceptions here are ignored so that cleanup after one test cannot fail it.
            try { MailKitPopService.Instance.Disconnect(); } catch { }
        }

        [Fact]
        public void OutboxMessageIsSentAndComesBackIntoInbox()
        {
            CreateMailBox("secret");
            // This account gets its copy as a blind copy of a message to the fleet office.
            long outboxId = PutInOutbox("Noon report", "fleet@shore.example", Address);
            var main = ShowMainWindow();

            // The first run only sends: the message moves from Compose to Sent, and the server
            // then holds exactly that one copy.
            ClickSendReceive(main);
            TestData.Pump(() => FolderOf(outboxId) == BridaliaMessageFolderType.Sent && SendReceiveEnabled(main));
            Assert.Equal(1, ServerMessageCount());

            // The second run downloads the blind copy back into the Inbox.
            ClickSendReceive(main);
            TestData.Pump(() => MessagesIn(BridaliaMessageFolderType.Inbox).Count == 1 && SendReceiveEnabled(main));
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                var received = mails.GetNetMessageByID(MessagesIn(BridaliaMessageFolderType.Inbox)[0].ID);
                Assert.Equal(Address, received.From);
                // To shows only the fleet office, not this account.
                Assert.Equal("fleet@shore.example", received.To);
                // The body arrives compressed and is stored unpacked; the blind copy shows nowhere.
                MimeMessage stored = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(received.MailFileName));
                Assert.Contains("All well on board", stored.HtmlBody);
                Assert.DoesNotContain("Bcc", stored.HtmlBody);
                Assert.Null(stored.Headers["Bcc"]);
            }
            // Downloading takes the message off the server.
            Assert.Equal(0, ServerMessageCount());
            using (IAddressBookDbManagement book = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                Assert.NotNull(book.GetAddressBookItemGivenEmail(Address));
        }

        [Fact]
        public void MessageComposedBeforeAnyFolderIsSelectedIsSentAndComesBackReadable()
        {
            CreateMailBox("secret");
            using (var main = new BridaliaEmailClientMain())
            {
                IntPtr handle = main.Handle; // The window is there, but its folder tree has not loaded yet.
                ((ToolStripMenuItem)TestData.Find<MenuStrip>(main, "emailClinetTopMenuStrip").Items["fileToolStripMenuItem1"]).DropDownItems["newToolStripMenuItem"].PerformClick();
                EmailComposer composer = Application.OpenForms.OfType<EmailComposer>().Single();
                composer.textBoxTo.Text = Address;
                composer.textBoxSubject.Text = "Noon report";
                composer.emailBodyEditorControl.RalvidorText = "All well on board";
                // Sending must not raise any message box.
                Assert.Empty(TestData.AnswerMessageBoxes(() => TestData.Find<Button>(composer, "buttonSend").PerformClick()));
                Assert.Single(MessagesIn(BridaliaMessageFolderType.Sent));

                // The plain-text message comes back and is stored unpacked.
                main.Show();
                // The run starts only once the window is ready, which the enabled Send/Receive
                // button shows.
                TestData.Pump(() => SendReceiveEnabled(main));
                SendReceiveToTheEnd(main);
            }
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                var received = mails.GetNetMessageByID(Assert.Single(MessagesIn(BridaliaMessageFolderType.Inbox)).ID);
                Assert.Contains("All well on board", MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(received.MailFileName)).TextBody);
            }
        }

        [Fact]
        public void SettingsEmailChangesMailboxLimitsInsteadOfBeingStored()
        {
            CreateMailBox("secret");
            // A settings e-mail holds "Name: value" pairs separated by <br>. Here it sets four
            // limits, and three of them are checked below.
            SendFromShore(Global.SettingsEmailSubject, "EmailBodyTextLimit: 4096<br>AttachmentSizeLimit: 2097152<br>AllowHtmlBody: 1<br>CheckMailsAddressMinutes: 30", true);
            var main = ShowMainWindow();

            SendReceiveToTheEnd(main);
            var mb = MailBox();
            Assert.Equal(2097152, mb.AttachmentSizeLimit);
            Assert.Equal(1, mb.AllowHtmlBody);
            Assert.Equal(30, mb.CheckMailsAddressMinutes);
            // The settings e-mail does not land in the Inbox, yet it is still removed from the
            // server.
            Assert.Empty(MessagesIn(BridaliaMessageFolderType.Inbox));
            Assert.Equal(0, ServerMessageCount());

            // A plain-text settings e-mail, marked as such, to the address written in capitals.
            SendFromShore(Global.SettingsEmailSubject, "EmailBodyTextLimit: 2048", false, Address.ToUpper());
            SendReceiveToTheEnd(main);
            Assert.Equal(2048, MailBox().EmailBodyTextLimit);
            Assert.Equal(0, ServerMessageCount());

            // One for another vessel, copied here, changes nothing and is not lost from the server.
            SendFromShore(Global.SettingsEmailSubject, "EmailBodyTextLimit: 1024", true, "vessel2@ship-post.example", Address);
            SendReceiveToTheEnd(main);
            Assert.Equal(2048, MailBox().EmailBodyTextLimit);
            // The copy addressed to another vessel stays on the server, so the count is 1.
            Assert.Equal(1, ServerMessageCount());
        }

        [Fact]
        public void HoldAndDownloadTakesTheMarkedMessageAndLeavesTheOthersOnTheServer()
        {
            CreateMailBox("secret");
            SendFromShore("Weather routing", "Storm ahead", false);
            SendFromShore("Crew list", "Attached", false);
            var main = ShowMainWindow();

            TestData.Find<Button>(main, "menuButtonDownloadHeadersOnly").PerformClick();
            HeadersListForm headers = null;
            // Headers are loaded once the headers window is open and its download button is
            // enabled.
            TestData.Pump(() => (headers = Application.OpenForms.OfType<HeadersListForm>().FirstOrDefault()) != null
                && TestData.Find<Button>(headers, "buttonDownloadAndDeleteMessages").Enabled);
            var rows = headers.Controls.Find("flpHeaderControlsContainer", true)[0].Controls.OfType<MailHeaderControl>().ToList();
            Assert.Equal(new[] { "Weather routing", "Crew list" }, rows.Select(r => r.SubjectText));
            // MessageIndex is the zero-based position on the server, the same numbering that
            // EmptyServerMailbox deletes by.
            Assert.Equal(new int?[] { 0, 1 }, rows.Select(r => r.MessageIndex));

            // Only the second message, "Crew list", is marked.
            TestData.Find<CheckBox>(rows[1], "checkBoxSelect").Checked = true;
            Assert.True(TestData.Find<Button>(headers, "buttonHoldAndDownload").Enabled);
            TestData.AnswerMessageBoxes(() => TestData.Find<Button>(headers, "buttonHoldAndDownload").PerformClick(), DialogResult.Yes);
            TestData.Pump(() => MessagesIn(BridaliaMessageFolderType.Inbox).Count == 1 && SendReceiveEnabled(main));

            Assert.Equal("Crew list", MessagesIn(BridaliaMessageFolderType.Inbox)[0].Subject);
            // The unmarked message is still on the server.
            Assert.Equal(1, ServerMessageCount());
        }

        [Fact]
        public void WrongPasswordIsReportedAndTheMessageStaysInTheOutbox()
        {
            // The account stores "wrong" while the server expects "secret", so logging in must
            // fail.
            CreateMailBox("wrong");
            long outboxId = PutInOutbox("Noon report");
            var main = ShowMainWindow();

            ClickSendReceive(main);
            ListBox log = null;
            // The entries of the progress list are ListViewItem objects. The wait ends on the
            // first "Net: Failed" line once the window is ready again.
            TestData.Pump(() => (log = ProgressLog()) != null && log.Items.Cast<ListViewItem>().Any(i => i.Text.Contains("Net: Failed")) && SendReceiveEnabled(main));

            var failed = log.Items.Cast<ListViewItem>().First(i => i.Text.Contains("Net: Failed"));
            Assert.Contains("authentication failed", failed.Text.ToLower());
            Assert.Equal(System.Drawing.Color.Red, failed.ForeColor);
            // A failed send leaves the message in the Compose folder.
            Assert.Equal(BridaliaMessageFolderType.Compose, FolderOf(outboxId));
        }

        private void CreateMailBox(string password)
        {
            mailBoxId = TestData.CreateMailBox("Vessel One", Address, password);
            // The batch download limit is 1048576 bytes (1024 × 1024), far above the size of the
            // test messages.
            VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BatchDownloadLimitSize, "1048576");
        }

        private long PutInOutbox(string subject, string to = Address, string bcc = "")
        {
            var message = new MimeMessage();
            message.From.Add(new MailboxAddress("Vessel One", Address));
            message.To.Add(MailboxAddress.Parse(to));
            // An empty string means no blind copy.
            if (bcc != "")
            {
                message.Bcc.Add(MailboxAddress.Parse(bcc));
            }
            message.Subject = subject;
            message.Body = new TextPart("html") { Text = "<p>All well on board</p>" };
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // The row comes first because the file is named by its id. The file is then
                // written, and its path and size go back into the row.
                long folder = TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Compose);
                long id = mails.InsertNetMail(folder, Address, to, "", bcc, subject, "", true, 0, "admin", true, false, false, 0);
                long size;
                string path = MailMessageHelper.WriteMimeMessageToFile(message, id, out size);
                mails.UpdateMessage(id, path, size);
                return id;
            }
        }

        private static void SendFromShore(string subject, string body, bool html, string to = Address, string cc = null)
        {
            var message = new MimeMessage();
            message.From.Add(new MailboxAddress("Fleet Office", "fleet@shore.example"));
            message.To.Add(MailboxAddress.Parse(to));
            if (cc != null)
            {
                message.Cc.Add(MailboxAddress.Parse(cc));
            }
            if (!html)
            {
                // This header marks a message as plain text.
                message.Headers.Add("IsHtml", "false");
            }
            message.Subject = subject;
            message.Body = new TextPart(html ? "html" : "plain") { Text = body };
            // Shore mail is sent through SMTP on 2525, logged in as the vessel account itself.
            using (var smtp = new SmtpService(Address, "secret", "127.0.0.1", 2525, false))
                Assert.True(smtp.SendEmail(message, CancellationToken.None, null));
            // Without this wait, the next POP3 read can miss the message.
            Thread.Sleep(1500); // Postfix hands it to Dovecot LMTP.
        }

        private static int ServerMessageCount()
        {
            // Each count opens and closes its own session, because POP3 keeps the mailbox locked
            // while a session is open.
            MailKitPopService.Instance.Connect(Address, "secret", "127.0.0.1", 1110, false);
            int count = MailKitPopService.Instance.GetMessageSizes().Count;
            MailKitPopService.Instance.Disconnect();
            return count;
        }

        private static void EmptyServerMailbox()
        {
            MailKitPopService.Instance.Connect(Address, "secret", "127.0.0.1", 1110, false);
            int count = MailKitPopService.Instance.GetMessageSizes().Count;
            if (count > 0)
            {
                // With 3 messages, positions 0, 1 and 2 are deleted.
                MailKitPopService.Instance.DeleteMessages(Enumerable.Range(0, count).ToList(), CancellationToken.None);
            }
            MailKitPopService.Instance.Disconnect();
        }

        private static BridaliaEmailClientMain ShowMainWindow()
        {
            var main = new BridaliaEmailClientMain();
            main.Show();
            TestData.Pump(() => SendReceiveEnabled(main));
            return main;
        }

        private static void ClickSendReceive(BridaliaEmailClientMain main)
        {
            TestData.Find<Button>(main, "buttonSendReceive").PerformClick();
        }

        /// <summary>
        /// Clicks Send/Receive and waits until its progress window says the whole run is over.
        /// </summary>
        private static void SendReceiveToTheEnd(BridaliaEmailClientMain main)
        {
            // Earlier progress windows are closed so that ProgressLog reads this run's window, and
            // so that an "Operation completed" line left from an earlier run cannot end the wait.
            foreach (Form progress in Application.OpenForms.OfType<ProgressUI.ProgressEmailDataTransferWinForm>().ToList())
            {
                progress.Close();
            }
            ClickSendReceive(main);
            // The comparison with true is needed because ?. gives null while no progress window is
            // open.
            TestData.Pump(() => SendReceiveEnabled(main) && ProgressLog()?.Items.Cast<ListViewItem>().Any(i => i.Text.Contains("Operation completed")) == true);
        }

        private static bool SendReceiveEnabled(BridaliaEmailClientMain main)
        {
            return TestData.Find<Button>(main, "buttonSendReceive").Enabled;
        }

        private static ListBox ProgressLog()
        {
            // The most recently opened progress window is the last one in the list.
            var progress = Application.OpenForms.OfType<ProgressUI.ProgressEmailDataTransferWinForm>().LastOrDefault();
            return progress == null ? null : TestData.Find<ListBox>(progress, "listBoxTaskDescription");
        }

        private BridaliaMessageFolderType? FolderOf(long messageId)
        {
            // Only Compose and Sent are searched, so null means the message is in neither folder.
            foreach (BridaliaMessageFolderType t in new[] { BridaliaMessageFolderType.Compose, BridaliaMessageFolderType.Sent })
            {
                if (MessagesIn(t).Any(m => m.ID == messageId))
                {
                    return t;
                }
            }
            return null;
        }

        private List<BridaliaEmailMessageBase> MessagesIn(BridaliaMessageFolderType type)
        {
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                return mails.GetMailsGivenByFolderID(TestData.FolderId(mailBoxId, type)) ?? new List<BridaliaEmailMessageBase>();
        }

        private Model.DboMailBox MailBox()
        {
            using (var boxes = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                return boxes.GetAllMailBoxes().Single(m => m.MailBoxId == mailBoxId);
        }
    }
}
