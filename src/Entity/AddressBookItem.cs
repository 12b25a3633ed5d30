using System.Collections.Generic;

namespace RentaDor.Entity
{
    public class AddressBookItem
    {
        public long AddressBookItemId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string City { get; set; }
        public string CompanyName { get; set; }
        public string Country { get; set; }
        public string Designation { get; set; }
        public string DefaultEmailAddress { get; set; }
        public string CreatedBy { get; set; }
        public long CreatedOn { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until set; check before iterating or adding.
        /// </summary>
        public List<AddressBookAddress> ListOfAddresses { get; set; }
    }
}
