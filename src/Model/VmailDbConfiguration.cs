namespace RentaDor.Model
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.SQLite;

    /// <summary>
    /// The netstandard build of System.Data.SQLite gives Entity Framework no provider factory for
    /// its connections, so the factory is named here.
    /// </summary>
    public class VmailDbConfiguration : DbConfiguration
    {
        public VmailDbConfiguration()
        {
            SetProviderFactoryResolver(new FactoryResolver());
        }

        private class FactoryResolver : System.Data.Entity.Infrastructure.IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                {
                    return SQLiteFactory.Instance;
                }
                if (connection is EntityConnection)
                {
                    return EntityProviderFactory.Instance;
                }
                return DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
