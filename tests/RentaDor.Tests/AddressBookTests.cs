using System.Collections.Generic;
using System.Linq;
using RentaDor.AddessBook;
using RentaDor.DataGateway;
using RentaDor.Entity;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one at a time, so tests sharing the database never
    /// overlap.
    /// </summary>
    [Collection("Database")]
    public class AddressBookTests
    {
        public AddressBookTests()
        {
            // xUnit builds a new instance per test, so every test starts on an empty database.
            TestData.FreshDatabase();
        }

        private static List<AddressBookItem> allContacts()
        {
            using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
            {
                // The gateway may give null when there are no contacts, and that is treated as an
                // empty list.
                return gateway.GetAllAddressBook_Addresses() ?? new List<AddressBookItem>();
            }
        }

        private static long addContact(AddressBook form)
        {
            // SaveContact gives null on success and a message on refusal. The padded second
            // address must be stored trimmed.
            Assert.Null(form.SaveContact("Ahmed", "Khan", "Blue Line", "Master", "Norway", "Bergen", new List<string> { "ahmed@blueline.test", " captain@blueline.test " }));
            // Single holds only because each test starts with an empty book.
            return Assert.Single(allContacts()).AddressBookItemId;
        }

        [Fact]
        public void SavedContactIsListedWithItsAddresses()
        {
            using (var form = new AddressBook())
            {
                addContact(form);
                AddressBookItem item = Assert.Single(allContacts());
                Assert.Equal("Blue Line", item.CompanyName);
                // Sorted, since the order the addresses are stored in is not asserted.
                Assert.Equal(new[] { "ahmed@blueline.test", "captain@blueline.test" }, item.ListOfAddresses.Select(a => a.DestinationAddress).OrderBy(a => a));
                // Stored as e-mail addresses, so the composer's completion finds them.
                using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                    Assert.Equal("Ahmed", gateway.GetAddressBookItemGivenEmail("captain@blueline.test").FirstName);
            }
        }

        [Fact]
        public void EditChangesFieldsAndAddresses()
        {
            using (var form = new AddressBook())
            {
                long id = addContact(form);
                // Loading first makes the next save update this contact. The Single check below
                // proves no second one was made.
                form.LoadContact(id);
                // Keeps one address, drops "captain" and adds "master", so the address list must
                // be replaced, not appended.
                Assert.Null(form.SaveContact("Ahmed", "Khan", "Red Line", "Chief", "Norway", "Oslo", new List<string> { "ahmed@blueline.test", "master@redline.test" }));
                using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                {
                    AddressBookItem item = gateway.GetAddressBook_Address(id);
                    Assert.Equal("Red Line", item.CompanyName);
                    Assert.Equal("Chief", item.Designation);
                    Assert.Equal("Oslo", item.City);
                    Assert.Equal(new[] { "ahmed@blueline.test", "master@redline.test" }, item.ListOfAddresses.Select(a => a.DestinationAddress).OrderBy(a => a));
                }
                Assert.Single(allContacts());
            }
        }

        [Fact]
        public void DeleteRemovesContactAndItsAddresses()
        {
            using (var form = new AddressBook())
            {
                long id = addContact(form);
                Assert.True(form.DeleteContact(id));
                Assert.Empty(allContacts());
                using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                    Assert.Null(gateway.GetAddressBookItemGivenEmail("ahmed@blueline.test"));
            }
        }

        [Fact]
        public void ContactWithoutNameAndAddressOrWithBadAddressIsRefused()
        {
            using (var form = new AddressBook())
            {
                // Blank names and a blank address are refused even with a company given.
                Assert.NotNull(form.SaveContact(" ", "", "Blue Line", "", "", "", new List<string> { "  " }));
                // A name does not make up for an address that is not valid.
                Assert.NotNull(form.SaveContact("Ahmed", "", "", "", "", "", new List<string> { "not-an-address" }));
                Assert.Empty(allContacts());
                // An address alone is enough.
                Assert.Null(form.SaveContact("", "", "", "", "", "", new List<string> { "bosun@vessel.test" }));
                Assert.Single(allContacts());
            }
        }
    }
}
