using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using RentaDor.RentaVel;
using Xunit;

namespace RentaDor.Tests
{
    [Collection("Database")]
    public class MainWindowTests
    {
        private long mailBoxId;

        public MainWindowTests()
        {
            TestData.FreshDatabase();
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndSignsInAdmin()
        {
            // Starting from null shows that the failed attempts below leave no user signed in.
            Global.LoggedInUserName = null;
            using (LoginForm login = new LoginForm())
            {
                // SignIn returns a non-null result when it refuses, and null when it succeeds.
                Assert.NotNull(login.SignIn("admin", ""));
                Assert.NotNull(login.SignIn("admin", "wrong"));
                Assert.Null(Global.LoggedInUserName);
                // Spaces around the user name are ignored, and the stored name is trimmed.
                Assert.Null(login.SignIn(" admin ", "admin"));
                Assert.Equal("admin", Global.LoggedInUserName);
            }
        }

        [Fact]
        public void SelectingAFolderLoadsItsMessagesIntoTheList()
        {
            this.mailBoxId = TestData.CreateMailBox("Ship", "ship@vessel.test");
            long inbox = TestData.FolderId(this.mailBoxId, BridaliaMessageFolderType.Inbox);
            long sent = TestData.FolderId(this.mailBoxId, BridaliaMessageFolderType.Sent);
            long inInbox = addMessage(inbox, "In the inbox");
            addMessage(sent, "Sent away");
            using (BridaliaTreeView tree = new BridaliaTreeView())
            using (BridaliaMailsListViewControl list = new BridaliaMailsListViewControl())
            {
                // The tree is built from the stored mailboxes, and its node counts come from the
                // database.
                tree.AddFolderNodes(this.mailBoxes());
                BridaliaTreeNodeArgs inboxArgs = nodeArgs(tree, inbox);
                Assert.Equal(1, inboxArgs.Node.TotalMessages);
                Assert.Equal(1, inboxArgs.Node.UnReadMessages);

                // The list is never attached to the tree, yet firing the selection still fills it.
                tree.FireSelectedNodeEvent(inboxArgs);

                ListViewItem item = Assert.Single(list.listViewMails.Items.Cast<ListViewItem>());
                Assert.Equal(inInbox, ((BridaliaEmailMessageBase)item.Tag).ID);
                // Column 2 of a row holds the subject.
                Assert.Equal("In the inbox", item.SubItems[2].Text);
            }
        }

        [Fact]
        public void DeleteMovesAMessageToTrashAndASecondDeleteRemovesIt()
        {
            this.mailBoxId = TestData.CreateMailBox("Ship", "ship@vessel.test");
            long inbox = TestData.FolderId(this.mailBoxId, BridaliaMessageFolderType.Inbox);
            long trash = TestData.FolderId(this.mailBoxId, BridaliaMessageFolderType.Trash);
            long id = addMessage(inbox, "To be deleted");
            string file;
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                file = MailMessageHelper.GetFullPathFromRelativePath(mails.GetNetMessageByID(id).MailFileName);
            Assert.True(File.Exists(file));
            MessageUserActionArgs delete = new MessageUserActionArgs() { MessagesIds = new List<long>() { id }, Operation = MessageUserAction.Delete, MailBoxID = this.mailBoxId };

            using (BridaliaTreeView tree = new BridaliaTreeView())
            using (BridaliaEmailClientMain main = new BridaliaEmailClientMain())
            {
                tree.AddFolderNodes(this.mailBoxes());
                tree.FireSelectedNodeEvent(nodeArgs(tree, inbox));
                // Deleting from the Inbox moves the message to Trash without asking.
                main.panelListView1_OnContextMenuItemClicked(this, delete);
                using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                    Assert.Equal(trash, mails.GetBaseMailGivenByID(id).MailBoxFolderID);

                tree.FireSelectedNodeEvent(nodeArgs(tree, trash));
                // Deleting from Trash asks for confirmation. The answer Yes removes both the row
                // and its file.
                TestData.AnswerMessageBoxes(() => main.panelListView1_OnContextMenuItemClicked(this, delete), DialogResult.Yes);
                using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                    Assert.Null(mails.GetBaseMailGivenByID(id));
                Assert.False(File.Exists(file));
            }
        }

        #region Helpers

        private List<Model.DboMailBox> mailBoxes()
        {
            using (MailBoxesGateway boxes = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                return boxes.GetAllMailBoxes();
        }

        /// <summary>
        /// Stores a message as the program does on receiving one: the row, then the file.
        /// </summary>
        private static long addMessage(long folderId, string subject)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse("office@shore.test"));
            message.To.Add(MailboxAddress.Parse("ship@vessel.test"));
            message.Subject = subject;
            message.Body = new TextPart("plain") { Text = "Body of " + subject };
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // The file name starts empty; it is set once the file has been written under the
                // new id.
                long id = mails.InsertNetMail(folderId, "office@shore.test", new List<string>() { "ship@vessel.test" }, new List<string>(), new List<string>(), subject, string.Empty, false, CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now), "admin", false, false, false, 0);
                long size;
                string path = MailMessageHelper.WriteMimeMessageToFile(message, id, out size);
                mails.UpdateMessage(id, path, size);
                return id;
            }
        }

        private static BridaliaTreeNodeArgs nodeArgs(BridaliaTreeView tree, long folderId)
        {
            // Folder nodes sit one level below their mailbox nodes. First throws if the folder is
            // not in the tree.
            BridaliaTreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).OfType<BridaliaTreeNode>().First(n => n.MailBoxFolderId == folderId);
            return new BridaliaTreeNodeArgs() { MailBoxID = node.MailBoxID, MailBoxFolderId = node.MailBoxFolderId, Folder = node.MailBoxFolderType, Node = node };
        }

        #endregion
    }
}
