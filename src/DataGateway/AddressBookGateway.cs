/*
 * Stores and reads address-book contacts and their e-mail addresses through an Entity Framework
 * context, with one contact row linked to many address rows by AddressId. Each operation opens its
 * own VmailDB context from the EntityFramwork connection string and disposes it before returning,
 * so no database state is shared between calls. Failures are caught, passed to the optional logger
 * and turned into a sentinel result (-1, false or null) instead of being thrown.
 * UpsertAddressInAddressBook reuses InsertAddressBook_Address through the interface, and the
 * address type 2 that it writes is the only type the two e-mail lookups match.
 */
namespace RentaDor.DataGateway
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using RentaDor.Entity;
    using RentaDor.Model;
    using LanteRen.Logger;

    /// <summary>
    /// Implements the interface explicitly, so callers must hold an IAddressBookDbManagement
    /// reference to reach these methods; the class itself keeps only a logger and a disposed flag.
    /// </summary>
    public class AddressBookGateway:IAddressBookDbManagement, IDisposable
    {
        private bool disposed; // false, by default.
        /// <summary>
        /// May be null; every catch block checks it, so with no logger errors are swallowed without
        /// a trace.
        /// </summary>
        private ILoggerProvider logger;

        public AddressBookGateway(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns the new contact's AddressId, or -1 when anything throws; an AddressId above
        /// int.MaxValue would not fit the cast at the end.
        /// </summary>
        int IAddressBookDbManagement.InsertAddressBook_Address(RentaDor.Entity.AddressBookItem item)
        {
            int result = -1;
            try 
            {
                // The context is disposed by the using block on both success and failure, so the
                // caller never holds a connection.
                using(var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // Null text fields are replaced by empty strings before CommonHelper.GetString
                    // receives them with the value 150.
                    var newItem = new DboAddressBook();
                    newItem.City = CommonHelper.GetString(item.City ?? "",150);
                    newItem.CompanyName = CommonHelper.GetString(item.CompanyName ??"",150);
                    newItem.Country = CommonHelper.GetString(item.Country ??"",150);
                    newItem.Designation = CommonHelper.GetString(item.Designation ??"",150);
                    newItem.FirstName = CommonHelper.GetString(item.FirstName??"",150);
                    newItem.LastName = CommonHelper.GetString(item.LastName ??"",150);
                    ctx.DboAddressBooks.Add(newItem);
                    // This first save must come before the address loop, because newItem.AddressId
                    // is read from the saved row to link each child address.
                    ctx.SaveChanges();
                    // A contact with a null or empty address list is still stored, with no address
                    // rows.
                    if(item.ListOfAddresses != null && item.ListOfAddresses.Any())
                    {
                        foreach(var _addItem in item.ListOfAddresses)
                        {
                            var newAddItem = new DboAddressBookAddress();
                            newAddItem.AddressId = newItem.AddressId;
                            newAddItem.DestinationAddressType = _addItem.AddressType;
                            newAddItem.DestinationEmail = CommonHelper.GetString(_addItem.DestinationAddress,150);
                            // New address rows always start with an empty Bridalia_Identifier,
                            // whatever the input held.
                            newAddItem.Bridalia_Identifier = string.Empty;
                            ctx.DboAddressBookAddresses.Add(newAddItem);
                        }
                    }
                    // Saves the queued address rows; if this second save throws, the contact row
                    // from the first save stays in the database while the method returns -1.
                    ctx.SaveChanges();
                    result = (int)newItem.AddressId;
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("InsertAddressItem", ex);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns null both when the table is empty and when the query fails, never an empty list.
        /// </summary>
        List<AddressBookItem> IAddressBookDbManagement.GetAllAddressBook_Addresses()
        {
            List<AddressBookItem> result = null;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // Sorts by FirstName descending and breaks ties by LastName descending, so
                    // "Zoe" comes before "Adam".
                    var dboAddresses = ctx.DboAddressBooks.OrderByDescending(a => a.FirstName).ThenByDescending(a => a.LastName);
                    if(dboAddresses != null && dboAddresses.Any())
                    {
                        result = new List<AddressBookItem>();
                        // Each contact triggers two further queries for its addresses, so the
                        // number of round trips grows with the number of contacts.
                        foreach(var item in dboAddresses)
                        {
                            var addressBookItem = new AddressBookItem();
                            addressBookItem.AddressBookItemId = item.AddressId;
                            addressBookItem.FirstName = item.FirstName;
                            addressBookItem.LastName = item.LastName;
                            addressBookItem.City = item.City;
                            addressBookItem.CompanyName = item.CompanyName;
                            addressBookItem.Country = item.Country;
                            // The AddressBookItemId of each address is taken from the parent
                            // contact instead of the address row.
                            addressBookItem.ListOfAddresses = ctx.DboAddressBookAddresses.Where(l => l.AddressId == item.AddressId)
                                .Select(l => new AddressBookAddress() {AddressBookAddressIndex  = l.AddressIndex, AddressType = l.DestinationAddressType,
                                    AddressBookItemId = item.AddressId, DestinationAddress = l.DestinationEmail,BRIDALIA_Identifier = l.Bridalia_Identifier}).ToList();
                            // The default address is the first DestinationEmail the database
                            // returns for the contact, with no ordering applied; it is null for a
                            // contact with no addresses.
                            addressBookItem.DefaultEmailAddress = ctx.DboAddressBookAddresses.Where(l => l.AddressId == item.AddressId).Select(l => l.DestinationEmail).FirstOrDefault();
                            result.Add(addressBookItem);
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("GetAllAddressBook_Addresses", ex);
            }
            // Null means either no contacts or a failed query; a failed query is logged.
            return result;
        }
        
        List<ViewAddressBookAutoComplete> IAddressBookDbManagement.GetAddressBookItemsLikeGivenEmail(string emailAddress)
        {
            List<ViewAddressBookAutoComplete> result = null;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // The join yields one row per matching address, so a contact with two matching
                    // addresses appears twice in the result.
                    var dboAddresses = from a in ctx.DboAddressBooks
                                       join ada in ctx.DboAddressBookAddresses
                            on a.AddressId equals ada.AddressId
                            where ada.DestinationAddressType == 2 &&
                            ada.DestinationEmail.Contains(emailAddress)
                            select new { 
                                AddressId = a.AddressId, 
                                AddressBookAddressIndex = ada.AddressIndex,
                                AddressType = ada.DestinationAddressType,
                                DestinationAddress = ada.DestinationEmail,
                                FirstName = a.FirstName,
                                LastName = a.LastName
                            };
                    // Any() runs the query once and the foreach runs it again; null is returned
                    // when nothing matches.
                    if(dboAddresses != null && dboAddresses.Any())
                    {
                        result = new List<ViewAddressBookAutoComplete>();
                        foreach(var item in dboAddresses)
                        {
                            var addressBookItem = new ViewAddressBookAutoComplete();
                            addressBookItem.AddressBookItemId = item.AddressId;
                            addressBookItem.AddressBookAddressIndex = item.AddressBookAddressIndex;
                            addressBookItem.AddressType = item.AddressType;
                            addressBookItem.DestinationAddress = item.DestinationAddress;
                            addressBookItem.FirstName = item.FirstName;
                            addressBookItem.LastName = item.LastName;
                            result.Add(addressBookItem);
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                // Logs under the same label as GetAddressBookItemGivenEmail, so the log text alone
                // does not tell the two methods apart.
                if(logger != null)
                    logger.LogError("GetAllAddressesLGivenEmailOrIdentifier", ex);
            }
            return result;
        }

        /// <summary>
        /// Exact-match version of the lookup above: only a type-2 address whose DestinationEmail
        /// equals the argument qualifies.
        /// </summary>
        ViewAddressBookAutoComplete IAddressBookDbManagement.GetAddressBookItemGivenEmail(string emailAddress)
        {
            ViewAddressBookAutoComplete result = null;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // When several contacts hold the same address, the first row returned wins,
                    // since no ordering is applied.
                    result = (from a in ctx.DboAddressBooks
                                       join ada in ctx.DboAddressBookAddresses
                                       on a.AddressId equals ada.AddressId
                                       where ada.DestinationAddressType == 2 &&
                                       ada.DestinationEmail == emailAddress
                                       select new ViewAddressBookAutoComplete
                                       {
                                           AddressBookItemId = a.AddressId,
                                           AddressBookAddressIndex = ada.AddressIndex,
                                           AddressType = ada.DestinationAddressType,
                                           DestinationAddress = ada.DestinationEmail,
                                           FirstName = a.FirstName,
                                           LastName = a.LastName,
                                       }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                    logger.LogError("GetAllAddressesLGivenEmailOrIdentifier", ex);
            }
            return result;
        }

        /// <summary>
        /// Returns null when no contact has the id or when the query fails.
        /// </summary>
        AddressBookItem IAddressBookDbManagement.GetAddressBook_Address(long addressBookItemId)
        {
            AddressBookItem result = null;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dboContact = ctx.DboAddressBooks.Where(a => a.AddressId == addressBookItemId).FirstOrDefault();
                    if(dboContact != null)
                    {
                            result = new AddressBookItem();
                            result.AddressBookItemId = dboContact.AddressId;
                            result.FirstName = dboContact.FirstName;
                            result.LastName = dboContact.LastName;
                            result.City = dboContact.City;
                            result.CompanyName = dboContact.CompanyName;
                            result.Country = dboContact.Country;
                            // Unlike the list query, this mapping also copies Designation.
                            result.Designation = dboContact.Designation;
                            // Loads all of the contact's addresses in a second query through the
                            // same context.
                            result.ListOfAddresses = ctx.DboAddressBookAddresses.Where(l => l.AddressId == addressBookItemId)
                                .Select(l => new AddressBookAddress() {AddressBookAddressIndex  = l.AddressIndex, AddressType = l.DestinationAddressType,
                                    AddressBookItemId = dboContact.AddressId, DestinationAddress = l.DestinationEmail,BRIDALIA_Identifier = l.Bridalia_Identifier}).ToList();

                    }
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("GetAddressBookItem", ex);
            }
            return result;
        }

        /// <summary>
        /// Returns true once SaveChanges succeeds, including the case where no contact has the id
        /// and nothing was changed; false only on an exception.
        /// </summary>
        bool IAddressBookDbManagement.UpdateAddressBookItem(AddressBookItem item)
        {
            bool result = false;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dboContact = ctx.DboAddressBooks.Where(a => a.AddressId == item.AddressBookItemId).FirstOrDefault();
                    if (dboContact != null)
                    {
                        // Contact fields are overwritten the same way InsertAddressBook_Address
                        // fills them, with nulls becoming empty strings.
                        dboContact.City = CommonHelper.GetString(item.City ?? "", 150);
                        dboContact.CompanyName = CommonHelper.GetString(item.CompanyName ?? "", 150);
                        dboContact.Country = CommonHelper.GetString(item.Country ?? "", 150);
                        dboContact.Designation = CommonHelper.GetString(item.Designation ?? "", 150);
                        dboContact.FirstName = CommonHelper.GetString(item.FirstName ?? "", 150);
                        dboContact.LastName = CommonHelper.GetString(item.LastName ?? "", 150);
                        // Address rows are reconciled only when the input list has entries; a null
                        // or empty list leaves the stored addresses untouched instead of removing
                        // them.
                        if(item.ListOfAddresses != null && item.ListOfAddresses.Any())
                        {
                            // Matching is by raw DestinationAddress text. Example: stored {a, b}
                            // and input {b, c} adds c, removes a and keeps b.
                            var ArrEmailAddresses = item.ListOfAddresses.Select(s => s.DestinationAddress).ToArray();
                            // Still a database query here; it runs each time Contains is evaluated
                            // below, before SaveChanges, so rows queued in the loop are never seen
                            // by it.
                            var dboAlreadyExistAddresses = ctx.DboAddressBookAddresses.Where(da =>ArrEmailAddresses.Contains(da.DestinationEmail) && da.AddressId == item.AddressBookItemId).Select(da => da.DestinationEmail);
                            // Input addresses whose AddressBookItemId differs from the contact's
                            // id are never added, even when they are new.
                            var listOfNotExistMails = item.ListOfAddresses.Where(n => dboAlreadyExistAddresses.Contains(n.DestinationAddress) == false && n.AddressBookItemId == item.AddressBookItemId);
                            if(listOfNotExistMails != null && listOfNotExistMails.Any())
                            {
                                foreach(var _addItem in listOfNotExistMails)
                                {
                                    var newAddItem = new DboAddressBookAddress();
                                    // Links the new row by the item's id, not by the id carried on
                                    // the input address.
                                    newAddItem.AddressId = item.AddressBookItemId;
                                    newAddItem.DestinationAddressType = _addItem.AddressType;
                                    newAddItem.DestinationEmail = CommonHelper.GetString(_addItem.DestinationAddress,150);
                                    newAddItem.Bridalia_Identifier = string.Empty;
                                    ctx.DboAddressBookAddresses.Add(newAddItem);
                                }
                            }
                            // Deletes every stored address of this contact whose e-mail is missing
                            // from the input list; both the additions and the removals are saved
                            // by the single SaveChanges below.
                            var emailsToBeRemoved = ctx.DboAddressBookAddresses.Where(da =>ArrEmailAddresses.Contains(da.DestinationEmail) == false && da.AddressId == item.AddressBookItemId);
                            if(emailsToBeRemoved != null && emailsToBeRemoved.Any())
                            {
                                ctx.DboAddressBookAddresses.RemoveRange(emailsToBeRemoved);
                            }
                        }
                    }
                    ctx.SaveChanges();
                    result = true;
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("UpdateAddressBookItem", ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true after a successful save even when the contact did not exist; addresses with
        /// the id are removed whether or not the contact row was found.
        /// </summary>
        bool IAddressBookDbManagement.DeleteAddressBookItem(long addressBookItemId)
        {
            bool result = false;
            try
            {
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dboContact = ctx.DboAddressBooks.Where(a => a.AddressId == addressBookItemId).FirstOrDefault();
                    if(dboContact != null)
                    {
                        ctx.DboAddressBooks.Remove(dboContact);
                    }
                    // Removing the child address rows explicitly, in the same save as the contact,
                    // keeps orphaned addresses out of the table.
                    var dboAddressAddresses = ctx.DboAddressBookAddresses.Where(a => a.AddressId == addressBookItemId);
                    if (dboAddressAddresses != null)
                    {
                        ctx.DboAddressBookAddresses.RemoveRange(dboAddressAddresses);
                    }
                    ctx.SaveChanges();
                    result = true;
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("DeleteAddressBookItem", ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when the address is already stored, the new contact id when one is created, or
        /// -1 when either step fails.
        /// </summary>
        int IAddressBookDbManagement.UpsertAddressInAddressBook(string displayName, string mailAddress)
        {
            int result = -1;
            try
            {
                bool isEmailAddressExist = false;
                using (var ctx = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // The existence check spans all contacts and every address type, so an address
                    // stored under any contact counts.
                    var _dboAddress=ctx.DboAddressBookAddresses.Where(a => a.DestinationEmail == mailAddress);
                    if(_dboAddress.Count() == 0)
                    {
                        isEmailAddressExist = false;
                    }
                    else
                    {
                        isEmailAddressExist = true;
                        // The context is closed before the insert, which opens its own context, so
                        // the check and the insert do not run in one transaction.
                        result = 0;
                    }
                }
                if(isEmailAddressExist == false)
                {
                    var newEntry = new Entity.AddressBookItem();
                    // The display name becomes FirstName only; LastName and the other text fields
                    // are left for the insert to turn from null into empty strings.
                    newEntry.FirstName = CommonHelper.GetString(displayName,150);
                    newEntry.CreatedBy = "";
                    newEntry.CreatedOn = CommonHelper.DateTimeToUnixTimeStamp(System.DateTime.Now);
                    
                    newEntry.ListOfAddresses = new List<AddressBookAddress>();
                    AddressBookAddress _address = new AddressBookAddress();
                    // Type 2 is the type that GetAddressBookItemGivenEmail and
                    // GetAddressBookItemsLikeGivenEmail search, so addresses added here are found
                    // by them.
                    _address.AddressType = 2;
                    _address.DestinationAddress = CommonHelper.GetString(mailAddress,150);
                    _address.CreatedOn =  newEntry.CreatedOn;
                    _address.CreatedBy = newEntry.CreatedBy;
                    newEntry.ListOfAddresses.Add(_address);
                    // Calls through the interface cast because InsertAddressBook_Address is
                    // implemented explicitly; that method logs and returns -1 on its own failures.
                    result = ((IAddressBookDbManagement) this).InsertAddressBook_Address(newEntry);
                }
            }
            catch(Exception ex)
            {
                if(logger != null)
                    logger.LogError("UpsertAddressInAddressBook", ex);
            }
            return result;
        }

        #region /*clean up code */
     
        /// <summary>
        /// The finalizer takes the non-disposing path, which here only sets the flag.
        /// </summary>
        ~AddressBookGateway()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// No resources are held between calls, since each method disposes its context, so disposal
        /// only records the state; repeated calls do nothing after the first.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Note disposing has been done.
                disposed = true;

            }
        }

        #endregion
    }
}
