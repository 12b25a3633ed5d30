/*
 * Plain entity class for an application user with id, names, password and email text, an optional
 * numeric role, and a CreatedOn value stored as a long.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboAppUser
    {
        public long UserId { get; set; }
        public string FullName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string EmailAddress { get; set; }
        public long? UserRole { get; set; }
        public long CreatedOn { get; set; }
    }
}
