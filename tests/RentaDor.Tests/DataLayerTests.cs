using System.Collections.Generic;
using System.Linq;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Helper;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// The classes in the "Database" collection share one database, and xUnit runs the tests of a
    /// collection one at a time, so they cannot disturb each other.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            // Each test starts from a newly built database, so the ids and counts asserted below
            // hold only from that state.
            TestData.FreshDatabase();
        }

        [Fact]
        public void NewDatabaseHasEveryTableAndTheAdminUser()
        {
            foreach (string table in new[] { "AppUsers", "MailBoxes", "MailBoxFolders", "BaseMailMessages", "NetMailMessages", "AddressBook", "AddressBookAddresses", "VMailSettings", "DB_Version" })
            {
                // The table name is the failure message, so a failing run names the missing table.
                Assert.True(GatewaysHelper.IsTableExists(table), table);
            }
            using (IBridaliaMembershipProvider users = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
            {
                // A new database signs in its admin with the password "admin".
                Assert.True(users.ValidateUser("admin", "admin"));
                Assert.False(users.ValidateUser("admin", "wrong"));
            }
            // A second start leaves the database and its one admin as they are.
            DbScripts.CreateOrCheckDataBaseAndTables();
            using (var db = new Model.VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                // Counted straight from the rows: a second call to CreateOrCheckDataBaseAndTables
                // must not add another admin.
                Assert.Equal(1, db.DboAppUsers.Count(u => u.UserName == "admin"));
            }
            Assert.Equal(RentaDorUserRole.System, CommonHelper.GetUserRole("admin"));
        }

        [Fact]
        public void InsertedMessageComesBackByFolderAndByIdAndTakesUpdates()
        {
            long inbox, trash;
            using (var folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                inbox = folders.CreateMailBoxFolder(1, 0, "Inbox", 1, BridaliaMessageFolderType.Inbox);
                trash = folders.CreateMailBoxFolder(1, 0, "Trash", 2, BridaliaMessageFolderType.Trash);
            }
            using (IMailsDbMagament mails = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // To is given as a list of two addresses and comes back as one comma-separated
                // string, as the next asserts show.
                long id = mails.InsertNetMail(inbox, "a@ship.test", new List<string> { "b@ship.test", "c@ship.test" }, new List<string> { "d@ship.test" }, new List<string>(), "Hello", "Data\\Mails\\1.eml", false, 100, "admin", false, false, false, 42);
                Assert.Equal(id, Assert.Single(mails.GetMailsGivenByFolderID(inbox)).ID);
                BridaliaEmailMessage message = mails.GetNetMessageByID(id);
                Assert.Equal(new List<string> { "b@ship.test", "c@ship.test" }, CommonHelper.CreateListFromCommaSeperatedString(message.To));
                // A CC list of a single address is stored as that address alone, with no
                // separator.
                Assert.Equal("d@ship.test", message.CC);
                Assert.Equal("Data\\Mails\\1.eml", message.MailFileName);
                Assert.Equal((long)BridaliaMessageFolderType.Inbox, message.MailBoxFolderType);
                // A newly inserted message counts as unread in its folder.
                Assert.Equal(1, mails.GetTotalNumberOfUnReadMessage(inbox));

                Assert.True(mails.UpdateMessageIsRead(id, true));
                Assert.True(mails.UpdateMessageIsFavorite(id, true));
                // A move is only a change of folder id; the read and favourite flags set before it
                // stay.
                Assert.True(mails.UpdateMessageFolder(id, trash));
                message = mails.GetNetMessageByID(id);
                Assert.True(message.IsRead && message.IsFavorite);
                Assert.Equal(trash, message.MailBoxFolderID);
                Assert.Null(mails.GetMailsGivenByFolderID(inbox)); // An empty folder gives no list.
                Assert.Equal(id, Assert.Single(mails.GetAllFavoriteEmails()).ID);
            }
        }

        [Fact]
        public void CompressedTextRoundTrips()
        {
            // Apostrophes and non-ASCII characters check that the text round-trips unchanged, and
            // the 500 repeated characters make it compressible enough for the packed form to be
            // shorter.
            string text = "Ship's log: 'all well' \u00e9\u4e2d" + new string('x', 500);
            string packed = SevenZipHelper.GCompressString(text);
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, SevenZipHelper.GDecompressString(packed));
        }
    }
}
