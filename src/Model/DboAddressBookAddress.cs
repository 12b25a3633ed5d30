/*
 * Plain entity class for one destination of an address book entry: an index, an AddressId value, a
 * numeric destination type, an email address and a Bridalia_Identifier string.
 */
namespace RentaDor.Model
{
    #region namespace ref.

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    #endregion

    public class DboAddressBookAddress
    {
        public long AddressIndex { get; set; }
        public long AddressId { get; set; }
        public long DestinationAddressType { get; set; }
        public string DestinationEmail { get; set; }
        public string Bridalia_Identifier { get; set; }
    }
}
