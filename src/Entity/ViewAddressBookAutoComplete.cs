namespace RentaDor.Entity
{
    /// <summary>
    /// Flat row joining one address with its item's first and last name.
    /// </summary>
    public class ViewAddressBookAutoComplete
    {
        public long AddressBookItemId { get; set; }
        public long AddressBookAddressIndex { get; set; }
        public long AddressType { get; set; }
        public string DestinationAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
