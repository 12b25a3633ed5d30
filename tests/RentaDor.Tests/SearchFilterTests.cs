using System;
using System.Collections.Generic;
using System.Linq;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.RentaVel;
using Xunit;

namespace RentaDor.Tests
{
    [Collection("Database")]
    public class SearchFilterTests
    {
        private long mailBoxId, inboxId, sentId, mars, brien;

        public SearchFilterTests()
        {
            TestData.FreshDatabase();
            // An account with its folders and three messages, as the settings window and a download make them.
            mailBoxId = TestData.CreateMailBox("Ship", "ship@vessel.test");
            inboxId = TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Inbox);
            sentId = TestData.FolderId(mailBoxId, BridaliaMessageFolderType.Sent);
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                var to = new List<string> { "ship@vessel.test" };
                // Timestamps 1 to 4 give the messages a fixed order.
                mars = mails.InsertNetMail(inboxId, "port@harbour.test", to, new List<string>(), new List<string>(), "Arrival at Mars harbour", "m1.eml", false, 1, "admin", false, false, false, 10);
                // The apostrophes in this subject and in the next sender check that quotes are
                // stored and matched as plain text.
                mails.InsertNetMail(inboxId, "agent@venus.test", to, new List<string>(), new List<string>(), "The ship's crew list", "m2.eml", false, 2, "admin", false, false, false, 10);
                brien = mails.InsertNetMail(inboxId, "o'brien@owner.test", to, new List<string>(), new List<string>(), "Fuel report", "m3.eml", false, 3, "admin", false, false, false, 10);
                // "Mars ETA" is in Sent, so a search of the Inbox for "mars" must not find it.
                mails.InsertNetMail(sentId, "ship@vessel.test", new List<string> { "port@harbour.test" }, new List<string>(), new List<string>(), "Mars ETA", "m4.eml", false, 4, "admin", true, false, false, 10);
            }
        }

        private List<BridaliaEmailMessageBase> search(string text)
        {
            List<BridaliaEmailMessageBase> found = null;
            using (var control = new SearchMessagesControl())
            {
                control.OnSearchCompleted += (s, e) => found = e.ListOfMails;
                // The search covers the folder selected in the tree. Firing the selection on a new
                // tree is enough, even though the control is never shown.
                new BridaliaTreeView().FireSelectedNodeEvent(new BridaliaTreeNodeArgs()
                {
                    MailBoxID = mailBoxId, MailBoxFolderId = inboxId, Folder = BridaliaMessageFolderType.Inbox,
                    Node = new BridaliaTreeNode(mailBoxId, inboxId, (long)BridaliaMessageFolderType.Inbox, "Inbox", 0, 0)
                });
                control.textBoxSearch.Text = text;
                control.buttonSearch_Click(control, EventArgs.Empty);
            }
            // The result stays null if no completion event fires.
            return found;
        }

        [Fact]
        public void SearchFindsAMessageOfTheSelectedFolderByAWordOfItsSubject()
        {
            // The lower-case "mars" finds "Mars": the match ignores case and covers only the
            // selected folder.
            Assert.Equal(new[] { mars }, search("mars").Select(m => m.ID));
            // A blank search gives no list at all.
            Assert.Null(search("  "));
        }

        [Fact]
        public void FilterFolderMadeInFilterManagerListsTheMatchingMessages()
        {
            using (var form = new FilterManager())
            {
                form.textBoxName.Text = "Mars or owner";
                // Any means a message matches if at least one rule matches.
                form.radioButtonAny.Checked = true;
                form.comboBoxField.SelectedItem = "Subject";
                // Upper case here checks that filter rules also ignore case.
                form.textBoxValue.Text = "MARS";
                form.buttonAddRule_Click(form, EventArgs.Empty);
                form.comboBoxField.SelectedItem = "From";
                form.textBoxValue.Text = "o'brien";
                form.buttonAddRule_Click(form, EventArgs.Empty);
                form.buttonSave_Click(form, EventArgs.Empty); // The Inbox is checked for a new filter.
            }
            List<Model.DboMailBoxFolder> folders;
            using (var gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                folders = gateway.GetAllMailBoxesFolders(mailBoxId);
            var filter = Assert.Single(folders, f => f.FolderType == (long)BridaliaMessageFolderType.Filter);
            Assert.Equal("Mars or owner", filter.DisplayName);
            // The folders a filter applies to are stored as id text, here only the Inbox.
            Assert.Equal(inboxId.ToString(), filter.FilterApplyOnFolders);
            // Matches are sorted by id, since the order they come back in is not checked.
            Assert.Equal(new[] { mars, brien }, GatewaysHelper.GetMessageOfFilterFolder(filter.MailBoxFolderId).Select(m => m.ID).OrderBy(id => id));
        }
    }
}
