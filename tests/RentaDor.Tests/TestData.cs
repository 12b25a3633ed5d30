using System;
using Xunit;
using System.IO;
using System.Linq;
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

        public static long FolderId(long mailBoxId, BridaliaMessageFolderType type)
        {
            using (var folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                return folders.GetMailBoxFolderId(mailBoxId, type);
        }

        public static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
