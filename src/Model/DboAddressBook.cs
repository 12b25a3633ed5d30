/*
 * Plain entity class for one address book contact: a numeric id plus name, company, designation,
 * country and city text, exposed through VmailDB's DboAddressBooks set.
 */
namespace RentaDor.Model
{
    #region namespace ref

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    #endregion

    public class DboAddressBook
    {
        public long AddressId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Designation { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
    }
}
