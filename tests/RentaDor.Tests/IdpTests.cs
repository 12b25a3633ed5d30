using System.Collections.Generic;
using System.Linq;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.EmailService;
using RentaDor.Helper;
using RentaDor.RentaVel;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// The rules the IDP satellite-terminal jobs rest on; the terminal itself cannot be reached here.
    /// </summary>
    [Collection("Database")]
    public class IdpTests
    {
        public IdpTests()
        {
            TestData.FreshDatabase();
            Global.LoggedInUserName = "admin"; // As the sign-in leaves it.
            BridaliaEmailClientMain.MESSAGE_SENDING_QUEUE.Clear();
        }

        /// <summary>
        /// An IDP mailbox with its six folders as the Settings window makes it, and one message in its
        /// outbox (Compose) stored on disk as the program stores messages.
        /// </summary>
        private static long CreateIdpMailBoxWithOutgoingMessage(out long messageId)
        {
            long mailBoxId = TestData.CreateMailBox("MV Test", "ship@terminal-relay.example", string.Empty, MailProtocol.IDP);
            long composeId = TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Compose);
            var to = new List<string> { "office@shore.example" };
            MimeMessage mime = MailMessageHelper.ToMimeMessage("ship@terminal-relay.example", string.Empty, to, null, null, "Noon report", "All well.", null, false);
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                messageId = mails.InsertNetMail(composeId, "ship@terminal-relay.example", to, null, null, "Noon report", string.Empty, false, 0, "admin", true, false, false, 0);
                long size;
                mails.UpdateMessage(messageId, MailMessageHelper.WriteMimeMessageToFile(mime, messageId, out size), size);
            }
            return mailBoxId;
        }

        [Fact]
        public void TerminalStatusCodesMapToDeliveryStatus()
        {
            Assert.Equal(ToMobileMessageStatus.Cancelled, CommonHelper.GetTerminalSendingMessageStatus(2));
            Assert.Equal(ToMobileMessageStatus.Success, CommonHelper.GetTerminalSendingMessageStatus(3));
            Assert.Equal(ToMobileMessageStatus.Failure, CommonHelper.GetTerminalSendingMessageStatus(4));
            foreach (int other in new[] { 0, 1, 5, -1 })
            {
                Assert.Equal(ToMobileMessageStatus.undefined, CommonHelper.GetTerminalSendingMessageStatus(other));
            }
        }

        [Fact]
        public void DisconnectingAfterThePortClosedByItselfGivesTheNextConnectAFreshService()
        {
            IdpCommService first = IdpCommService.Instance;
            // Its port is not open, as after the data cable was pulled; the main window then
            // subscribes its handlers to a new service, not a second time to this one.
            first.Disconnect();
            Assert.NotSame(first, IdpCommService.Instance);
        }

        [Fact]
        public void TerminalSuccessMovesTheQueuedMessageFromOutboxToSent()
        {
            long mailBoxId = CreateIdpMailBoxWithOutgoingMessage(out long messageId);
            // What sendIdpMessage queues once it has written the frame to the terminal.
            BridaliaEmailClientMain.MESSAGE_SENDING_QUEUE.Add(new BridaliaTerminalMessage { MessageID = messageId });
            using (var main = new BridaliaEmailClientMain())
            {
                // <trytofmtmessagestart>id 41<trytofmtmessageend>, then <fmtmessageresultstart>41 3<fmtmessageresultend>
                main.commManager_OnFromVmailClientToIdpMessageReceived(null, new BridaliaTerminalMessageReceivedArgs { MessageID = (int)messageId, TerminalAssigesMessageID = 41 });
                main.commManager_OnIdpMessageStatusChanged(null, new BridaliaTerminalMessageStatusArgs { TerminalAssigesMessageID = 41, ToMobileMessageStatus = CommonHelper.GetTerminalSendingMessageStatus(3) });
            }
            Assert.Empty(BridaliaEmailClientMain.MESSAGE_SENDING_QUEUE);
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                Assert.Equal(TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Sent), mails.GetNetMessageByID(messageId).MailBoxFolderID);
        }

        [Fact]
        public void CompressedEmailFrameFromTerminalIsStoredInIdpInbox()
        {
            long mailBoxId = CreateIdpMailBoxWithOutgoingMessage(out long messageId);
            long inboxId = TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Inbox);
            // The frame payload: receive time, then the compressed lines From, To, Cc, Subject, body.
            string body = SevenZipHelper.GCompressString("office@shore.example\nship@terminal-relay.example\n\nWeather routing\nGale warning.\nAlter course to 090.");
            using (var main = new BridaliaEmailClientMain())
            {
                main.loadTreeViewMailBoxes();
                // A frame that arrives before any folder is selected is stored as well.
                main.commManager_OnIdpBridaliaMessageReceived(IdpCommService.Instance, new BridaliaSerialArgs { Data = "1699999999\n" + body });
                new BridaliaTreeView().FireSelectedNodeEvent(new BridaliaTreeNodeArgs { MailBoxID = mailBoxId, MailBoxFolderId = inboxId, Folder = BridaliaMessageFolderType.Inbox, Node = new BridaliaTreeNode(mailBoxId, inboxId, (long)BridaliaMessageFolderType.Inbox, "Inbox", 0, 0) });
                main.commManager_OnIdpBridaliaMessageReceived(IdpCommService.Instance, new BridaliaSerialArgs { Data = "1700000000\n" + body });
            }
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                Assert.Equal(2, mails.GetMailsGivenByFolderID(inboxId).Count);
                var received = mails.GetNetMessageByID(mails.GetMailsGivenByFolderID(inboxId).Single(m => m.ReceivedOnUnix == 1700000000).ID);
                Assert.Equal("office@shore.example", received.From);
                Assert.Equal("Weather routing", received.Subject);
                Assert.Equal(1700000000, received.ReceivedOnUnix);
                string text = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(received.MailFileName)).TextBody;
                Assert.Contains("Gale warning.", text);
                Assert.Contains("Alter course to 090.", text);
            }
        }
    }
}
