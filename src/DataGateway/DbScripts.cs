/*
 * Builds the application's SQLite database on first run and adds any missing tables to an existing
 * one on later runs. The single public entry point makes sure the folder and file exist, then
 * calls one private method per table. Each of those methods opens its own connection from
 * GatewaysHelper, runs a CREATE TABLE IF NOT EXISTS statement inside a transaction, and logs
 * failures instead of throwing them. Because every statement is guarded by IF NOT EXISTS, the same
 * sequence can run against a fresh or an existing file. Only a freshly created file gets its
 * schema version row, and that write depends on the DB_Version table having been created earlier
 * in the sequence.
 */
namespace RentaDor.DataGateway
{
    using FalconMegaSolutions.Logger;
    using System;
    using System.Data.SQLite;
    using System.IO;
    using System.Windows.Forms;

    public class DbScripts
    {

        #region Private Fields

        /// <summary>
        /// Every method uses this for error reporting, and each catch block checks it for null
        /// before use. No catch block in this class rethrows, so failures are only logged.
        /// </summary>
        private static ILoggerProvider Logger = new Logger();
        /// <summary>
        /// Stored in DB_Version when a new database file is created; that is the only path that
        /// writes it.
        /// </summary>
        private static int DB_VersionCurrentValue = 1;
        #endregion Private Fields

        #region Public Methods and Operators

        /// <summary>
        /// Call this at startup before any other data access. Directory and path errors are caught
        /// here, and each table method catches its own errors, so the caller never receives an
        /// exception. A partly built schema is possible and shows only in the log.
        /// </summary>
        public static void CreateOrCheckDataBaseAndTables()
        {

            try
            {
                string dataBaseFolderPath = CommonHelper.GetDatabaseFolderPath;
                // The path is the database folder joined to Global.DatabaseFileName with a
                // backslash separator.
                string fileName = string.Format("{0}\\{1}", CommonHelper.GetDatabaseFolderPath, Global.DatabaseFileName);
                // Directory.CreateDirectory also builds any missing parent folders; the check only
                // skips the call when the folder already exists.
                if (!Directory.Exists(dataBaseFolderPath))
                {
                    Directory.CreateDirectory(dataBaseFolderPath);
                }

                if (!File.Exists(fileName))
                {
                    // If the empty file cannot be created, no table methods run and no version is
                    // written; the failure is logged inside createDataBaseFile.
                    if (createDataBaseFile(fileName))
                    {
                        // Order matters for the last step: createDbVmailSettings creates the
                        // DB_Version table, so it must run before updateDBVersionValue, which
                        // reads and writes that table.
                        createAddressBookTable();
                        createUsersTable();
                        createMailBoxesTable();
                        createMailBoxFoldersTable();
                        createMailMessagesBaseTable();
                        createMailMessagesNetTable();
                        createDbVmailSettings();
                        // The return value is not checked, so a failed version write shows only in
                        // the log entry from updateDBVersionValue.
                        updateDBVersionValue(DB_VersionCurrentValue);
                    }
                }
                else
                {
                    // For an existing file the same calls run again. IF NOT EXISTS makes each one
                    // a no-op for tables already present and adds any that are absent. An existing
                    // table is never altered, so a column added to a CREATE statement below
                    // reaches only new databases. This path does not touch the version row.
                    createAddressBookTable();
                    createUsersTable();
                    createMailBoxesTable();
                    createMailBoxFoldersTable();
                    createMailMessagesBaseTable();
                    createMailMessagesNetTable();
                    createDbVmailSettings();
                }
            }
            catch (Exception exception)
            {
                Logger.LogError("DbScripts.CreateOrCheckDataBaseAndTables", exception);
            }
        }



        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// Returns true when SQLite created the file, and false, after logging, when it threw. The
        /// caller uses the result to decide whether to build tables.
        /// </summary>
        private static bool createDataBaseFile(string fileName)
        {
            try
            {
                // SQLiteConnection.CreateFile writes an empty database file; the later connections
                // add the tables.
                SQLiteConnection.CreateFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateDataBaseFile", "Error occured while creating database file " + fileName, ex);
                }

                return false;
            }
        }

        #region USERS TABLE
        /// <summary>
        /// Creates AppUsers and then seeds an account through the membership provider, so the table
        /// must exist before the provider is used.
        /// </summary>
        private static void createUsersTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();


                    // UserRole defaults to 0 when an insert leaves it out. CreatedOn is a required
                    // integer, so every insert must supply it.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [AppUsers] (" +
                                            "[UserId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[FullName] NVARCHAR(50) NULL," +
                                            "[UserName] NVARCHAR(50) NOT NULL," +
                                            "[Password] NVARCHAR(150) NOT NULL," +
                                            "[EmailAddress] NVARCHAR(200) NULL," +
                                            "[UserRole] INTEGER DEFAULT 0," +
                                            "[CreatedOn] INTEGER NOT NULL" +
                                            ")";

                    // Every table method follows this pattern: a new connection per method, and
                    // the DDL run and committed in one transaction, with the command disposed
                    // before the commit. A failure anywhere jumps to the catch block, and the
                    // using blocks dispose the transaction and the connection.
                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }
                // The provider is created only after the commit and connection close above, so
                // AppUsers already exists when it inserts.
                using (IBridaliaMembershipLinqProvider _membershipProvider = new BridaliaMembershipLinqProvider(Logger))
                {
                    try
                    {
                        // Seeds a user named "admin" with the System role on every run. On an
                        // existing database the name is already taken, so the provider throws
                        // DuplicateRentaDorUserName, and the empty catch lets the run continue.
                        // Any other exception reaches the outer catch and is logged.
                        _membershipProvider.CreateUser("admin", "admin", string.Empty, (int)Entity.RentaDorUserRole.System,"");
                    }
                    catch (DuplicateRentaDorUserName)
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating users table.", ex);
                }
            }

        }
        #endregion
        #region MailBoxes TABLE
        /// <summary>
        /// Creates the MailBoxes table, which holds per-mailbox server, credential and limit
        /// settings; no further steps follow.
        /// </summary>
        private static void createMailBoxesTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();


                    // Defaults apply only when an insert omits the column: a check interval of 15,
                    // a body text limit of 2048, an attachment size limit of 1048576,
                    // AllowHtmlBody 0 and IsEnabled 1. SQLite has no boolean type, so flags like
                    // these are stored as 0 or 1 integers.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [MailBoxes] (" +
                                            "[MailBoxId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[DisplayName] NVARCHAR(150) NULL," +
                                            "[VesselName] NVARCHAR(50) NULL,"+
                                            "[EmailAddress] NVARCHAR(150) NOT NULL," +
                                            "[Password] NVARCHAR(150) NULL," +
                                            "[IncomingServerAddress] NVARCHAR(150) NULL,"+
                                            "[IncomingServerPort] INTEGER NULL,"+
                                            "[OutGoingServerAddress] NVARCHAR(150) NULL,"+
                                            "[OutGoingServerPort] INTEGER NULL,"+
                                            "[Protocol] INTEGER NULL,"+
                                            "[CheckMailsAddressMinutes] INTEGER NULL DEFAULT 15,"+
                                            "[EmailBodyTextLimit] INTEGER DEFAULT 2048," +
                                            "[AttachmentSizeLimit] INTEGER DEFAULT 1048576,"+
                                            "[AllowHtmlBody] INTEGER DEFAULT 0," +
                                             "[IsEnabled] INTEGER DEFAULT 1," +
                                            "[Signature] TEXT NULL,"+
                                            "[UserName] NVARCHAR(50) NOT NULL," +
                                            "[CreatedOn] INTEGER NOT NULL" +
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating Mails table.", ex);
                }
            }

        }
        #endregion

        #region MailBoxFolders TABLE
        /// <summary>
        /// Creates MailBoxFolders, whose rows point at a mailbox through MailBoxId.
        /// </summary>
        private static void createMailBoxFoldersTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();


                    // MailBoxId and ParentFolderId are plain integers with no FOREIGN KEY clause,
                    // so the schema does not keep them pointing at existing rows. ParentFolderId
                    // defaults to 0 when an insert leaves it out, and the filter columns are free
                    // text with no constraint.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [MailBoxFolders] (" +
                                            "[MailBoxFolderId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[MailBoxId] INTEGER NOT NULL," +
                                            "[DisplayName] NVARCHAR(100) NOT NULL," +
                                            "[FolderType] INTEGER DEFAULT 0," +
                                            "[ParentFolderId] INTEGER DEFAULT 0," +
                                            "[PositionIndex] INTEGER DEFAULT 0," +
                                             "[TotalMessages] INTEGER DEFAULT 0," +
                                            "[DisplayCount] INTEGER DEFAULT 0," +
                                            "[FilterRule] TEXT NULL,"+
                                            "[FilterALLRulesOperator]  NVARCHAR(10) NULL," +
                                            "[FilterApplyOnFolders]  TEXT NULL"+
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating Mails table.", ex);
                }
            }

        }
        #endregion
        #region Base MailMessages TABLE
        /// <summary>
        /// Creates BaseMailMessages, which has one row per stored message, linked to a folder
        /// through MailBoxFolderId.
        /// </summary>
        private static void createMailMessagesBaseTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();


                    // IsRead and HasAttachments are both NOT NULL, but only HasAttachments has a
                    // default, so every insert must give IsRead. The ForwardOrReplyAction columns
                    // and GroupCount are nullable with no default, and the time columns are stored
                    // as integers.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [BaseMailMessages] (" +
                                            "[BaseMailId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[MailBoxFolderId] INTEGER NOT NULL," +
                                            "[IsHtml] INTEGER DEFAULT 0," +
                                            "[FromAddress] NVARCHAR(150) NOT NULL," +
                                            "[ToAddresses] TEXT NULL," +
                                            "[CcAddresses] TEXT NULL," +
                                            "[BccAddresses] TEXT NULL," +
                                            "[Subject] TEXT NULL," +
                                            "[ReceivedOn] INTEGER NULL," +
                                            "[IsRead] INTEGER NOT NULL," +
                                            "[HasAttachments] INTEGER NOT NULL DEFAULT 0," +
                                            "[IsFavorite] INTEGER DEFAULT 0," +
                                            "[UserName] NVARCHAR(50) NOT NULL," +
                                            "[CreatedOn] INTEGER NOT NULL," +
                                            "[MessageSize] INTEGER NULL,"+
                                            "[ForwardOrReplyAction] INTEGER NULL,"+
                                            "[ForwardOrReplyActionDateTime] INTEGER NULL,"+
                                            "[ForwardOrReplyActionMailId] INTEGER NULL,"+
                                            "[GroupCount] INTEGER NULL"+
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating BaseMailMessages table.", ex);
                }
            }

        }
        #endregion

        #region Net MailMessages TABLE
        /// <summary>
        /// Creates NetMailMessages, which ties a BaseMailMessages row to a file path through
        /// BaseMailId.
        /// </summary>
        private static void createMailMessagesNetTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();
                    // MailFilePath is required, so a row cannot be written until the message
                    // file's path is known.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [NetMailMessages] (" +
                                            "[NetMailId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[BaseMailId] INTEGER NOT NULL,"+
                                            "[MailFilePath] TEXT NOT NULL" +
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating BaseMailMessages table.", ex);
                }
            }

        }
        #endregion
        /// <summary>
        /// Creates AddressBook and then its child table of destination addresses.
        /// </summary>
        private static void createAddressBookTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();
                    

                    // Every contact field is nullable, so a row may hold nothing but its generated
                    // AddressId.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [AddressBook] (" +
                                            "[AddressId] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[FirstName] NVARCHAR(150) NULL," +
                                            "[LastName] NVARCHAR(150) NULL,"+
                                            "[CompanyName] NVARCHAR(150) NULL,"+
                                            "[Designation] NVARCHAR(150) NULL," +
                                            "[Country] NVARCHAR(150) NULL,"+
                                            "[City] NVARCHAR(150) NULL"+
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                    // Called after this connection is closed, so the child table is built on its
                    // own connection. Its errors are caught and logged inside that method and
                    // never reach this catch block.
                    createAddressBookDestinationAddressesTable();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating AddressBook table.", ex);
                }
            }

        }

        /// <summary>
        /// Creates AddressBookAddresses, where each row is one destination belonging to an
        /// AddressBook contact.
        /// </summary>
        private static void createAddressBookDestinationAddressesTable()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();
                    

                    // AddressId holds the owning contact's AddressId with no FOREIGN KEY clause.
                    // One contact can therefore have any number of rows here, and the schema does
                    // not remove them when the contact goes.
                    string queryString = "CREATE TABLE  IF NOT EXISTS  [AddressBookAddresses] (" +
                                            "[AddressIndex] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                                            "[AddressId] INTEGER NOT NULL," +
                                            "[DestinationAddressType] INTEGER NOT NULL,"+
                                            "[DestinationEmail] NVARCHAR(150) NULL," +
                                            "[Bridalia_Identifier] NVARCHAR(10) NULL" +
                                            ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        trans.Commit();
                    }
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("CreateUsersTable", "Error occured while creating AddressBook table.", ex);
                }
            }

        }
   

        /// <summary>
        /// Creates the VMailSettings key/value table and, on the same connection and inside the
        /// same transaction, the DB_Version table.
        /// </summary>
        private static void createDbVmailSettings()
        {
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();
                    // Each setting is one row holding a PropertyName and a PropertyValue, both
                    // required. Nothing here makes PropertyName unique, so the schema accepts
                    // duplicate names.
                    string queryString = "CREATE TABLE IF NOT EXISTS  [VMailSettings] (" + "[SettingIndex] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," + "[PropertyName] NVARCHAR(50) NOT NULL," + "[PropertyValue] TEXT NOT NULL" + ")";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(queryString, m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        // The version row that updateDBVersionValue writes lives in its own table.
                        sqlite = new SQLiteCommand("CREATE TABLE IF NOT EXISTS [DB_Version] ([CurrentVersion] INTEGER NULL)", m_dbConnection);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        // Commit runs only after both statements succeed; an exception in either
                        // one skips it and lands in the catch below.
                        trans.Commit();
                    }
                    
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("DbScripts.createDbVersionTable", "Error occured while creating DB_Version table.", ex);
                }
            }

        }
        /// <summary>
        /// Writes the schema version into DB_Version and returns true on success, or false after
        /// logging any exception. The table must already exist, so this must follow
        /// createDbVmailSettings.
        /// </summary>
        private static bool updateDBVersionValue(int value)
        {
            var result = false;
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();

                    // The select only tests whether any row exists; its data is never read.
                    string selectQueryString= "select * from DB_Version";

                    using (SQLiteTransaction trans = m_dbConnection.BeginTransaction())
                    {
                        SQLiteCommand sqlite = new SQLiteCommand(selectQueryString, m_dbConnection);
                        // The row check picks the statement. With the table empty, the first call
                        // inserts one row, for example value 1; a later call finds that row and
                        // updates it instead of adding a second one.
                        if (sqlite.ExecuteReader().HasRows)
                        {
                            // The update has no WHERE clause, so every row in DB_Version gets the
                            // new value; after the insert branch there is only one row.
                            sqlite = new SQLiteCommand(string.Format("update DB_Version set CurrentVersion=@value"), m_dbConnection);
                        }
                        else
                        {
                            // string.Format with no arguments returns the text unchanged; the
                            // value comes from the @value parameter below rather than being built
                            // into the SQL.
                            sqlite = new SQLiteCommand(string.Format("insert into DB_Version(CurrentVersion) values(@value)"), m_dbConnection);
                        }
                        // This one parameter binding serves both the update and the insert
                        // statement.
                        sqlite.Parameters.AddWithValue("@value", value);
                        sqlite.ExecuteNonQuery();
                        sqlite.Dispose();
                        // Set before Commit; if Commit throws, the catch block resets it to false.
                        result = true;
                        trans.Commit();
                        sqlite.Dispose();
                    }

                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("DbScripts.UpdateDBVersionValue", ex);
                    
                }

                result = false;
            }
            return result;

        }
        /// <summary>
        /// Reads the stored schema version. It returns -1 when the table has no row, when the value
        /// is NULL, or when any exception occurs.
        /// </summary>
        private static int getDBVersionValue()
        {
            var result = -1;
            try
            {
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    m_dbConnection.Open();
                    
                    // LIMIT 1 means the loop below runs at most once, so a table with several rows
                    // yields the first row SQLite returns.
                    string selectQueryString = "select CurrentVersion from DB_Version limit 1";
                    SQLiteCommand cmd = new SQLiteCommand(selectQueryString, m_dbConnection);
                    SQLiteDataReader dataReader = cmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        // The column is read as text and then parsed, so a stored 1 gives 1 and a
                        // NULL gives -1. A non-numeric value makes int.Parse throw, the catch logs
                        // it, and result stays -1.
                        result = !dataReader.IsDBNull(0) ? int.Parse(dataReader["CurrentVersion"].ToString()) : -1;
                    }

                    dataReader.Dispose();
                    cmd.Dispose();
                    m_dbConnection.Close();
                }


            }
            catch (Exception ex)
            {
                if (Logger != null)
                {
                    Logger.LogError("DbScripts.createDbVersionTable", ex);
                }

            }
            // The same return serves success and a logged failure, so after a failure the caller
            // receives the initial -1.
            return result;

        }
            #endregion
    }
}
