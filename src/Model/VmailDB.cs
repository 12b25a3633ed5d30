/*
 * Entity Framework context that exposes a DbSet for each Dbo entity class. The static constructor
 * installs VmailDbConfiguration before any context is built, and the two constructors take either
 * an entity connection string or the VmailDB entry in the application config.
 */
namespace RentaDor.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Infrastructure;

    public class VmailDB : DbContext
    {
        static VmailDB()
        {
            DbConfiguration.SetConfiguration(new VmailDbConfiguration());
        }

        /// <summary>
        /// contextOwnsConnection is true, so disposing the context also disposes the
        /// EntityConnection built here.
        /// </summary>
        public VmailDB(string connectionString)
            : base(new EntityConnection() { ConnectionString = connectionString }, contextOwnsConnection: true)
        {
        }

        public VmailDB()
            : base("name=VmailDB")
        {
        }

        /// <summary>
        /// Throwing UnintentionalCodeFirstException stops Entity Framework from building the model
        /// from these classes in code, so the mapping must come from the connection's metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<DboVMailSetting> DboVMailSettings { get; set; }
        public virtual DbSet<DboAppUser> DboAppUsers { get; set; }
        public virtual DbSet<DboMailBox> DboMailBoxes { get; set; }
        public virtual DbSet<DboBaseMailMessage> DboBaseMailMessages { get; set; }
        public virtual DbSet<DboNetMailMessage> DboNetMailMessages { get; set; }
        public virtual DbSet<DboMailBoxFolder> DboMailBoxFolders { get; set; }
        public virtual DbSet<DboAddressBook> DboAddressBooks { get; set; }
        public virtual DbSet<DboAddressBookAddress> DboAddressBookAddresses { get; set; }
    }
}
