namespace RentaDor.Entity
{
    /// <summary>
    /// One destination address belonging to an address book item, keyed by AddressBookItemId.
    /// </summary>
    public class AddressBookAddress
    {
        public long AddressBookAddressIndex { get; set; }
        public long AddressBookItemId { get; set; }
        public long AddressType { get; set; }
        public string DestinationAddress { get; set; }
        public string BRIDALIA_Identifier { get; set; }
        public string CreatedBy { get; set; }
        public long CreatedOn { get; set; }
    }
}
