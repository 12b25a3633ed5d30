using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Helper;
using RentaDor.Model;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// The Settings window driven through its own controls (found by the names its designer
    /// gives them), with its message boxes answered as a user would.
    /// </summary>
    [Collection("Database")]
    public class SettingsTests : IDisposable
    {
        private readonly SettingsFrom form;
        /// <summary>
        /// The context is captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;

        public SettingsTests()
        {
            TestData.FreshDatabase();
            Global.LoggedInUserName = "admin";
            // With this context, work that the form posts back runs on the test thread when
            // messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = OpenSettings();
        }

        public void Dispose()
        {
            form.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }

        [Fact]
        public void SavingInternetAccountCreatesMailboxAndItsSixFolders()
        {
            SelectTab(form, "tabPageInternetEmailSetting");
            Box(form, "textBoxInternetDisplayName").Text = "Ship Mail";
            // Only the name part is typed; saving adds the domain, as the address asserted below
            // shows.
            Box(form, "textBoxInternetEmailAddress").Text = "ship";
            Box(form, "textBoxInternetPassword").Text = "secret";
            Assert.Equal(new[] { "Internet email settings updated successfully!" }, Click(form, "buttonInternetSave"));

            DboMailBox mailBox = Assert.Single(MailBoxes());
            Assert.Equal("ship@ship-post.example", mailBox.EmailAddress);
            Assert.Equal(2, mailBox.Protocol);
            List<DboMailBoxFolder> folders = Folders(mailBox.MailBoxId);
            // A new account gets one folder of each type 0 to 5.
            Assert.Equal(new long[] { 0, 1, 2, 3, 4, 5 }, folders.Select(f => f.FolderType.Value).OrderBy(t => t));
            // The root folder takes the account's display name.
            Assert.Equal("Ship Mail", folders.Single(f => f.FolderType == (long)BridaliaMessageFolderType.Root).DisplayName);
            // After a save, the activation button reads "Activated".
            Assert.Equal("Activated", TestData.Find<Button>(form, "buttonInternetActive").Text);
        }

        [Fact]
        public void SavingAgainUpdatesTheMailboxAndRenamesItsRootFolder()
        {
            SelectTab(form, "tabPageIdpEmailSetting");
            Box(form, "textBoxIdpEmailAddress").Text = "vessel1.idp";
            Box(form, "textBoxPhone").Text = "555 0100";
            Click(form, "buttonIdpSave");
            // The form reloads after the save: the empty from name stays empty.
            Assert.Equal("", Box(form, "textBoxFromName").Text);
            Assert.Equal("555 0100", Box(form, "textBoxPhone").Text);
            Box(form, "textBoxIdpDisplayName").Text = "Satellite";
            // A second save updates the one mailbox: the six folders stay, and the root folder is
            // renamed.
            Click(form, "buttonIdpSave");

            DboMailBox mailBox = Assert.Single(MailBoxes());
            Assert.Equal("vessel1.idp@terminal-relay.example", mailBox.EmailAddress);
            Assert.Equal("Satellite", mailBox.DisplayName);
            List<DboMailBoxFolder> folders = Folders(mailBox.MailBoxId);
            Assert.Equal(6, folders.Count);
            Assert.Equal("Satellite", folders.Single(f => f.FolderType == (long)BridaliaMessageFolderType.Root).DisplayName);
        }

        [Fact]
        public void RequiredFieldLeftEmptySavesNothing()
        {
            SelectTab(form, "tabPageInternetEmailSetting");
            Box(form, "textBoxInternetPassword").Text = "";
            // Exactly one message box, naming the missing field, and nothing is saved.
            Assert.Equal(new[] { "Password required" }, Click(form, "buttonInternetSave"));
            Assert.Empty(MailBoxes());
        }

        [Fact]
        public void DeletingRemovesMailboxFoldersMessagesAndTheirFiles()
        {
            SelectTab(form, "tabPageInternetEmailSetting");
            Click(form, "buttonInternetSave");
            long mailBoxId = MailBoxes().Single().MailBoxId;
            long inboxId;
            using (var folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                inboxId = folders.GetMailBoxFolderId(mailBoxId, BridaliaMessageFolderType.Inbox);
            var files = new List<string>();
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                for (int i = 0; i < 2; i++)
                {
                    // The files are real so that deleting the account has files to remove. Their
                    // paths are stored relative, as the program stores them.
                    string relative = "Data\\Mails\\settings-test-" + i + ".eml";
                    string full = MailMessageHelper.GetFullPathFromRelativePath(relative);
                    Directory.CreateDirectory(Path.GetDirectoryName(full));
                    File.WriteAllText(full, "Subject: x\r\n\r\nbody\r\n");
                    files.Add(full);
                    mails.InsertNetMail(inboxId, "a@ship.test", new List<string> { "b@ship.test" }, new List<string>(), new List<string>(), "Hello", relative, false, 10, "admin", false, false, false, 1);
                }
                Assert.Equal(2, mails.GetMailIdsGivenByMailBoxId(mailBoxId).Count);
            }

            // The prompt must match character for character, including its spelling.
            Assert.Equal(new[] { "All emails will be deleted permanently. Do you want to continure ?" },
                Click(form, "buttonInternetDelete", DialogResult.Yes));
            // The deletion goes on after the click under a progress window, so the wait lasts
            // until the mailbox is gone and that window has closed.
            TestData.Pump(() => MailBoxes().Count == 0 && !Application.OpenForms.Cast<Form>().Any(f => f is RentaDor.Actions.ProgressWinForm));

            Assert.Empty(Folders(mailBoxId));
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                Assert.Empty(mails.GetMailIdsGivenByMailBoxId(mailBoxId));
            Assert.All(files, f => Assert.False(File.Exists(f)));
        }

        [Fact]
        public void GeneralSettingsComeBackWhenTheWindowReopens()
        {
            SelectTab(form, "tabPageGeneralSettings");
            var fonts = TestData.Find<ComboBox>(form, "fontComboBoxControl1");
            fonts.SelectedIndex = fonts.Items.Count - 1;
            string font = (string)fonts.SelectedItem;
            // The size is a double, so 12d is used here and in the comparison.
            TestData.Find<ComboBox>(form, "comboBoxFontSize").SelectedValue = 12d;
            TestData.Find<CheckBox>(form, "checkBox1").Checked = false;
            Assert.Equal(new[] { "Settings updated successfully!" }, Click(form, "buttonSaveGeneralSettings"));

            using (SettingsFrom reopened = OpenSettings())
            {
                Assert.Equal(font, TestData.Find<ComboBox>(reopened, "fontComboBoxControl1").SelectedItem);
                Assert.Equal(12d, TestData.Find<ComboBox>(reopened, "comboBoxFontSize").SelectedValue);
                Assert.False(TestData.Find<CheckBox>(reopened, "checkBox1").Checked);
            }
            // The spelling setting is stored as the text "False".
            Assert.Equal("False", VMailSettingsHelper.GetSettingValue(VMailSettingName.AutoCheckSpelling));
        }

        private static SettingsFrom OpenSettings()
        {
            var settings = new SettingsFrom();
            settings.Show();
            TestData.Pump(() => true); // Shown loads the stored mailboxes and settings.
            return settings;
        }

        private static List<DboMailBox> MailBoxes()
        {
            using (var gateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                return gateway.GetAllMailBoxes() ?? new List<DboMailBox>();
        }

        private static List<DboMailBoxFolder> Folders(long mailBoxId)
        {
            using (var gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                return gateway.GetAllMailBoxesFolders(mailBoxId) ?? new List<DboMailBoxFolder>();
        }

        private static TextBox Box(Form owner, string name)
        {
            return TestData.Find<TextBox>(owner, name);
        }

        private static void SelectTab(Form owner, string page)
        {
            TestData.Find<TabControl>(owner, "tabEmailSettings").SelectedTab = TestData.Find<TabPage>(owner, page);
            TestData.Pump(() => true);
        }

        /// <summary>
        /// Clicks a button and answers each message box it opens (OK unless told otherwise);
        /// returns the texts of those boxes.
        /// </summary>
        private static List<string> Click(Form owner, string button, params DialogResult[] answers)
        {
            // With no answers given, each box is answered OK.
            return TestData.AnswerMessageBoxes(() => TestData.Find<Button>(owner, button).PerformClick(), answers);
        }
    }
}
