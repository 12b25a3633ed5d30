using System;
using Xunit;
using System.IO;
using RentaDor.DataGateway;

namespace RentaDor.Tests
{
    /// <summary>
    /// Every test starts from an empty Data folder beside the test assembly, made the way the
    /// program makes it at start.
    /// </summary>
    internal static class TestData
    {
        public static void FreshDatabase()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            string folder = CommonHelper.GetDatabaseFolderPath;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            DbScripts.CreateOrCheckDataBaseAndTables();
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
