/*
 * Holds one sign-in account's stored fields, and exposes the numeric role value as a
 * RentaDorUserRole.
 */
namespace RentaDor.Entity
{
    public class RentaDorUser
    {
        public long UserID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string EmailAddress { get; set; }
        public long UserRoleValue { get; set; }
        public long CreatedOnUnix { get; set; }
        /// <summary>
        /// The role as the users grid shows it.
        /// </summary>
        public RentaDorUserRole UserRole
        {
            // The cast does no range check, so a stored value other than 0, 1 or 2 yields an
            // unnamed role value.
            get { return (RentaDorUserRole)UserRoleValue; }
        }
    }
}
