using System;
using System.Collections.Generic;
using RentaDor.Entity;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Address book contacts and their addresses: implemented by AddressBookGateway.
    /// </summary>
    public interface IAddressBookDbManagement : IDisposable
    {
        int InsertAddressBook_Address(AddressBookItem item);
        List<AddressBookItem> GetAllAddressBook_Addresses();
        /// <summary>
        /// EmailComposer passes the text typed after the last comma and lists each
        /// DestinationAddress of the result once.
        /// </summary>
        List<ViewAddressBookAutoComplete> GetAddressBookItemsLikeGivenEmail(string emailAddress);
        ViewAddressBookAutoComplete GetAddressBookItemGivenEmail(string emailAddress);
        AddressBookItem GetAddressBook_Address(long addressBookItemId);
        bool UpdateAddressBookItem(AddressBookItem item);
        bool DeleteAddressBookItem(long addressBookItemId);
        int UpsertAddressInAddressBook(string displayName, string mailAddress);
    }
}
