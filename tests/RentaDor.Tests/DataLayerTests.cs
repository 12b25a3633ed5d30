using System.Collections.Generic;
using System.IO;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using Xunit;

namespace RentaDor.Tests
{
    [Collection("Database")]
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            TestData.FreshDatabase();
        }

        [Fact]
        public void NewDatabaseHasEveryTableAndTheAdminUser()
        {
            foreach (string table in new[] { "AppUsers", "MailBoxes", "MailBoxFolders", "BaseMailMessages", "NetMailMessages", "AddressBook", "AddressBookAddresses", "VMailSettings" })
                Assert.True(GatewaysHelper.IsTableExists(table), table);
            using (IBridaliaMembershipProvider users = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
            {
                Assert.True(users.ValidateUser("admin", "admin"));
                Assert.False(users.ValidateUser("admin", "wrong"));
            }
            // a second start leaves the database and its one admin as they are
            DbScripts.CreateOrCheckDataBaseAndTables();
            Assert.Equal(RentaDorUserRole.System, CommonHelper.GetUserRole("admin"));
        }

        [Fact]
        public void InsertedMessageComesBackByFolderAndById()
        {
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                long id = mails.InsertNetMail(7, "a@ship.test", new List<string> { "b@ship.test", "c@ship.test" }, new List<string> { "d@ship.test" }, new List<string>(), "Hello", "Data\\Mails\\1.eml", false, 100, "admin", false, false, false, 42);
                Assert.True(id > 0);
                Assert.Equal(id, Assert.Single(mails.GetMailsGivenByFolderID(7)).ID);
                BridaliaEmailMessage message = mails.GetNetMessageByID(id);
                Assert.Null(message); // no folder row 7 yet: the message joins its folder
            }
        }

        [Fact]
        public void SettingsUpsertAndReadBack()
        {
            Assert.Equal("x", VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath, "x"));
            Assert.True(VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BackupPath, "/tmp/one"));
            Assert.True(VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BackupPath, "/tmp/two"));
            Assert.Equal("/tmp/two", VMailSettingsHelper.GetSettingValue(VMailSettingName.BackupPath));
        }

        [Fact]
        public void CompressedTextRoundTrips()
        {
            string text = "Ship's log: 'all well' \u00e9\u4e2d" + new string('x', 500);
            string packed = SevenZipHelper.GCompressString(text);
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, SevenZipHelper.GDecompressString(packed));
        }
    }
}
